using System;
using UnityEngine;
using Xunit;

// The stand-ins' state is static: the tests run one at a time, each from a reset.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A scene as the game builds one: the objects the scripts look up by name, the reward listener,
/// and each script on an object of its own with an AudioSource and a GUITexture.
/// </summary>
public abstract class SceneTest
{
	protected const float step = 0.02f;
	protected Moga_ControllerManager pad;

	protected SceneTest()
	{
		Engine.Reset();
		Engine.ResetStatics(typeof(Stuff));
		pad = new GameObject("MogaControllerManager").AddComponent<Moga_ControllerManager>();
		new GameObject("PlayHavenContentRequester").AddComponent<PlayHavenContentRequester>();
		new GameObject("Text_EnemyAccuracy").AddComponent<GUIText>();
		new GameObject("Text_GoldAwarded").AddComponent<GUIText>();
		new GameObject("ad_rewards").AddComponent<ad_rewards>();
	}

	protected static T Put<T>() where T : MonoBehaviour, new()
	{
		GameObject gameObject = new GameObject(typeof(T).Name);
		gameObject.AddComponent<AudioSource>();
		gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 128, 128);
		return gameObject.AddComponent<T>();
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

	protected static Texture2D Placeholder(string name)
	{
		return new Texture2D { name = name };
	}
}
