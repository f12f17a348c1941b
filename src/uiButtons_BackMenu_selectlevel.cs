/*
 * Places a back button and a main-menu button, each loading backscreen or nextcreen after a touch
 * and its press pulse. While a MOGA controller counts as connected, Update follows
 * Stuff.loadlevels_MOGA_select: 8 runs a looping pulse on the back button, 9 runs it on the
 * main-menu button, and any other value stops it. Start reads the pad's key codes from the
 * MogaControllerManager object and records in Stuff whether a controller, and a Pro model, is
 * connected.
 */
using System.Collections;
using UnityEngine;

public class uiButtons_BackMenu_selectlevel : MonoBehaviour
{
	private void Start()
	{
		this.canpush = true;
		this.canpush_dpad = true;
		this.mogaManagerObject = GameObject.Find("MogaControllerManager");
		if (this.mogaManagerObject != null)
		{
			this.mogaManagerScript = this.mogaManagerObject.GetComponent<Moga_ControllerManager>();
			if (this.mogaManagerScript != null)
			{
				Moga_Input.RegisterMogaController();
				this.aButtonKeyCode = this.mogaManagerScript.p1ButtonA;
				this.bButtonKeyCode = this.mogaManagerScript.p1ButtonB;
				this.SelectKeyCode = this.mogaManagerScript.p1ButtonSelect;
				this.dpad_left = this.mogaManagerScript.p1ButtonDPadLeft;
				this.dpad_right = this.mogaManagerScript.p1ButtonDPadRight;
				if (this.mogaManagerScript.isControllerConnected())
				{
					Stuff.MOGA_connected = true;
				}
				if (this.mogaManagerScript.isControllerMogaPro())
				{
					Stuff.is_MOGA_Pro = true;
				}
			}
		}
		UIButton uibutton = UIButton.create("button_back.png", "button_back.png", 0, 0);
		uibutton.positionFromBottomLeft(0.025f, 0.03f);
		uibutton.centerize();
		uibutton.onTouchDown += this.onTouchUpInside_BackButton;
		this.buttons[0] = uibutton;
		UIButton uibutton2 = UIButton.create("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		uibutton2.positionFromBottomRight(0.025f, 0.03f);
		uibutton2.centerize();
		uibutton2.onTouchDown += this.onTouchUpInside_NextButton;
		this.buttons[1] = uibutton2;
		// On screens wider than 1600 pixels both buttons are drawn at 1.6x; both slots are filled
		// just above, so no null check is needed.
		if (Screen.width > 1600)
		{
			for (int i = 0; i < this.buttons.Length; i++)
			{
				this.buttons[i].localScale = new Vector3(1.6f, 1.6f, 1f);
			}
		}
	}

	private void Update()
	{
		if (Stuff.MOGA_connected)
		{
			// On wide screens each frame puts the 1.6 base scale back on the button that isn't
			// pulsing and leaves the pulsing one alone, so its running scale isn't replaced; e.g.
			// with select 8, slot 0 pulses and only slot 1 is reset.
			if (Screen.width > 1600)
			{
				if (Stuff.loadlevels_MOGA_select == 8)
				{
					this.buttons[1].localScale = new Vector3(1.6f, 1.6f, 1.6f);
				}
				else if (Stuff.loadlevels_MOGA_select == 9)
				{
					this.buttons[0].localScale = new Vector3(1.6f, 1.6f, 1.6f);
				}
				else
				{
					this.buttons[0].localScale = new Vector3(1.6f, 1.6f, 1.6f);
					this.buttons[1].localScale = new Vector3(1.6f, 1.6f, 1.6f);
				}
			}
			// The two started flags make each selection start its pulse once, and
			// StopAllCoroutines first ends the other button's loop so only one pulses; switching
			// from 8 to 9 clears coroutine_started_8, so going back to 8 starts it again.
			if (Stuff.loadlevels_MOGA_select == 8 && !this.coroutine_started_8)
			{
				this.coroutine_started_8 = true;
				this.coroutine_started_9 = false;
				base.StopAllCoroutines();
				base.StartCoroutine(this.animateButton(this.buttons[0]));
			}
			if (Stuff.loadlevels_MOGA_select == 9 && !this.coroutine_started_9)
			{
				this.coroutine_started_8 = false;
				this.coroutine_started_9 = true;
				base.StopAllCoroutines();
				base.StartCoroutine(this.animateButton(this.buttons[1]));
			}
			// Leaving 8 and 9 stops the looping coroutine once, and the cleared flag lets the
			// pulse restart on return.
			if (Stuff.loadlevels_MOGA_select != 8 && Stuff.loadlevels_MOGA_select != 9 && this.coroutine_started_8)
			{
				this.coroutine_started_8 = false;
				base.StopAllCoroutines();
			}
			if (Stuff.loadlevels_MOGA_select != 8 && Stuff.loadlevels_MOGA_select != 9 && this.coroutine_started_9)
			{
				this.coroutine_started_9 = false;
				base.StopAllCoroutines();
			}
		}
	}

	private IEnumerator animateButton(UIObject sprite)
	{
		for (;;)
		{
			// Pulses from the base scale, 1.6 to 2.0 on wide screens or 1.0 to 1.25 otherwise, 0.2
			// s out and 0.2 s back, so the 0.4 s wait starts each pulse as the last ends.
			if (Screen.width > 1600)
			{
				UIAnimation ani = sprite.scaleFromTo(0.2f, new Vector3(1.6f, 1.6f, 1f), new Vector3(2f, 2f, 1f), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
			}
			else
			{
				UIAnimation ani = sprite.scaleFromTo(0.2f, new Vector3(1f, 1f, 1f), new Vector3(1.25f, 1.25f, 1f), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
			}
			yield return new WaitForSeconds(0.4f);
		}
	}

	public void onTouchUpInside_BackButton(UIButton sender)
	{
		base.audio.Play();
		UIAnimation uianimation = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		uianimation.autoreverse = true;
		uianimation.onComplete = this.goback;
	}

	public void onTouchUpInside_NextButton(UIButton sender)
	{
		base.audio.Play();
		UIAnimation uianimation = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		uianimation.autoreverse = true;
		uianimation.onComplete = this.gonext;
	}

	public void goback()
	{
		Application.LoadLevel(this.backscreen);
	}

	public void gonext()
	{
		Application.LoadLevel(this.nextcreen);
	}

	public UIObject[] buttons = new UIObject[2];

	public KeyCode aButtonKeyCode;

	public KeyCode bButtonKeyCode;

	public KeyCode SelectKeyCode;

	public KeyCode dpad_left;

	public KeyCode dpad_right;

	public GameObject mogaManagerObject;

	public Moga_ControllerManager mogaManagerScript;

	public int button_select_moga;

	public bool coroutine_started_8;

	public bool coroutine_started_9;

	public bool canpush = true;

	public bool canpush_dpad = true;

	public string backscreen = "nothing set";

	public string nextcreen = "nothing set";
}
