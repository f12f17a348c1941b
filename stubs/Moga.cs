// Stand-in for the MOGA gamepad plug-in: the pad is a device, not rebuilt. The host or a test sets
// its state: connected, a Pro or not, keys pressed for one frame, and the sticks.
using System.Collections.Generic;
using UnityEngine;

public class Moga_ControllerManager : MonoBehaviour
{
	public KeyCode p1ButtonA = KeyCode.JoystickButton0;
	public KeyCode p1ButtonB = KeyCode.JoystickButton1;
	public KeyCode p1ButtonSelect = KeyCode.JoystickButton2;
	public KeyCode p1ButtonDPadLeft = KeyCode.JoystickButton3;
	public KeyCode p1ButtonDPadRight = KeyCode.JoystickButton4;

	public bool isControllerConnected()
	{
		return Moga_Input.connected;
	}

	public bool isControllerMogaPro()
	{
		return Moga_Input.connected && Moga_Input.pro;
	}
}

public static class Moga_Input
{
	public static bool connected, pro;

	/// <summary>
	/// Each stick's value from -1 to 1, held until changed.
	/// </summary>
	public static Dictionary<string, float> sticks = new Dictionary<string, float>();

	private static bool registered;
	private static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
	private static HashSet<KeyCode> down = new HashSet<KeyCode>();

	public static void RegisterMogaController()
	{
		registered = true;
	}

	/// <summary>
	/// Puts the key down in the next frame, and up again after it.
	/// </summary>
	public static void Press(KeyCode key)
	{
		pressed.Add(key);
	}

	internal static void NextFrame()
	{
		down = pressed;
		pressed = new HashSet<KeyCode>();
	}

	public static bool GetKeyDown(KeyCode key)
	{
		return registered && connected && down.Contains(key);
	}

	/// <summary>
	/// A key is held only in the frame it was pressed for, so this answers as GetKeyDown does.
	/// </summary>
	public static bool GetKey(KeyCode key)
	{
		return GetKeyDown(key);
	}

	public static float GetAxis(string axis)
	{
		float value;
		sticks.TryGetValue(axis, out value);
		return registered && connected ? value : 0f;
	}
}
