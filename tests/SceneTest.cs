using System;
using UnityEngine;
using Xunit;

// The stand-ins' state is static: the tests run one at a time, each from a reset.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A scene built as the example host builds one.
/// </summary>
public abstract class SceneTest
{
	protected const float step = 0.02f;
	protected Moga_ControllerManager pad;

	protected SceneTest()
	{
		Engine.Reset();
		Engine.ResetStatics(typeof(Stuff));
		Engine.ResetStatics(typeof(Host));
		Host.BuildScene();
		pad = GameObject.Find("MogaControllerManager").GetComponent<Moga_ControllerManager>();
	}

	/// <summary>
	/// Puts the script in the scene as the example host does.
	/// </summary>
	protected static T Put<T>() where T : MonoBehaviour, new()
	{
		return (T)Host.Put(typeof(T));
	}

	protected static void Frame()
	{
		Engine.Frame(step);
	}

	protected static void Wait(float seconds)
	{
		for (float t = 0f; t < seconds; t += step)
		{
			Frame();
		}
	}

	/// <summary>
	/// Taps the UIToolkit button with this image for one frame.
	/// </summary>
	protected static void Touch(string image)
	{
		Vector2 centre = UIButton.Find(image).centre;
		Engine.Tap(centre.x, centre.y);
		Frame();
	}

	/// <summary>
	/// Taps the button, then lets its bounce end.
	/// </summary>
	protected static void Tap(string image)
	{
		Touch(image);
		Wait(0.5f);
	}

	/// <summary>
	/// Taps inside the scripts' GUITextures for one frame.
	/// </summary>
	protected static void TapTexture()
	{
		Engine.Tap(64f, 64f);
		Frame();
	}

	protected static void Press(KeyCode key)
	{
		Moga_Input.Press(key);
		Frame();
	}

	protected static int Count(string report)
	{
		return Engine.reports.FindAll(r => r == report).Count;
	}

	/// <summary>
	/// The largest scale the button reaches over this many seconds.
	/// </summary>
	protected static float Peak(string image, float seconds)
	{
		float peak = 0f;
		for (float t = 0f; t < seconds; t += step)
		{
			Frame();
			peak = Math.Max(peak, UIButton.Find(image).localScale.x);
		}
		return peak;
	}
}
