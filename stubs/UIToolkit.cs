// Stand-in for UIToolkit, the UI library of the game's menus: a small working replacement with
// only the members the scripts call. Buttons take touches and animations scale them, frame by frame
// through the engine stand-in's loop; every sprite has one placeholder size and no image file.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIObject
{
	public const float width = 160f;
	public const float height = 80f;
	private static List<UIAnimation> animations = new List<UIAnimation>();

	public Vector3 localScale = new Vector3(1f, 1f, 1f);
	// The bottom-left corner in screen pixels, origin bottom left as touches are.
	protected float x, y;
	private bool centred;

	/// <summary>
	/// The frame on screen, scaled about the centre once centerize was called, else about the
	/// bottom-left corner.
	/// </summary>
	public Rect frame
	{
		get
		{
			float w = width * localScale.x, h = height * localScale.y;
			return centred ? new Rect(x + (width - w) / 2f, y + (height - h) / 2f, w, h) : new Rect(x, y, w, h);
		}
	}

	public Vector2 centre
	{
		get { return new Vector2(frame.x + frame.width / 2f, frame.y + frame.height / 2f); }
	}

	/// <summary>
	/// Places the bottom-left corner at these fractions of the screen's height and width.
	/// </summary>
	public void positionFromBottomLeft(float fromBottom, float fromLeft)
	{
		x = fromLeft * Screen.width;
		y = fromBottom * Screen.height;
	}

	public void positionFromBottomRight(float fromBottom, float fromRight)
	{
		x = (1f - fromRight) * Screen.width - width;
		y = fromBottom * Screen.height;
	}

	public void centerize()
	{
		centred = true;
	}

	public UIAnimation scaleFromTo(float duration, Vector3 from, Vector3 to, Func<float, float> ease)
	{
		UIAnimation animation = new UIAnimation(this, duration, from, to, ease);
		animations.Add(animation);
		return animation;
	}

	/// <summary>
	/// One frame of UI: each touch that begins inside a button presses it, then each animation
	/// moves on.
	/// </summary>
	internal static void Frame(List<Touch> touches, float seconds)
	{
		foreach (Touch touch in touches)
		{
			foreach (UIButton button in UIButton.made.ToArray())
			{
				if (button.frame.Contains(touch.position))
				{
					button.touchDown();
				}
			}
		}
		foreach (UIAnimation animation in animations.ToArray())
		{
			if (animation.Advance(seconds))
			{
				animations.Remove(animation);
				if (animation.onComplete != null)
				{
					animation.onComplete();
				}
			}
		}
	}
}

public class UIButton : UIObject
{
	public static List<UIButton> made = new List<UIButton>();

	public string image;

	public event Action<UIButton> onTouchDown;

	/// <summary>
	/// A button at (x, y) from the top left of the screen; the highlighted image is not drawn here.
	/// </summary>
	public static UIButton create(string normal, string highlighted, int x, int y)
	{
		UIButton button = new UIButton { image = normal };
		button.x = x;
		button.y = Screen.height - y - height;
		made.Add(button);
		return button;
	}

	/// <summary>
	/// The last button made with this image, or null.
	/// </summary>
	public static UIButton Find(string image)
	{
		return made.FindLast(b => b.image == image);
	}

	internal void touchDown()
	{
		if (onTouchDown != null)
		{
			onTouchDown(this);
		}
	}
}

public class UIAnimation
{
	public bool autoreverse;
	public Action onComplete;

	private UIObject sprite;
	private float duration, elapsed;
	private Vector3 from, to;
	private Func<float, float> ease;

	internal UIAnimation(UIObject sprite, float duration, Vector3 from, Vector3 to, Func<float, float> ease)
	{
		this.sprite = sprite;
		this.duration = duration;
		this.from = from;
		this.to = to;
		this.ease = ease;
		sprite.localScale = from;
	}

	/// <summary>
	/// Moves the scale on by one frame, back again after the end when autoreverse is set; true
	/// once the whole run has ended.
	/// </summary>
	internal bool Advance(float seconds)
	{
		elapsed += seconds;
		float run = autoreverse ? 2f * duration : duration;
		float t = Math.Min(elapsed, run) / duration;
		float eased = ease(t > 1f ? 2f - t : t);
		sprite.localScale = new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased);
		return elapsed >= run;
	}
}

public static class Easing
{
	public static class Sinusoidal
	{
		public static float easeOut(float t)
		{
			return (float)Math.Sin(t * Math.PI / 2.0);
		}
	}
}
