/*
 * Places a back button at the bottom left and a main-menu button at the bottom right; each plays a
 * click and a short press pulse and, when the pulse completes, loads backscreen or nextcreen.
 * Start also reads the MOGA pad's key codes and records in Stuff whether a controller, and a Pro
 * model, is connected.
 */
using System.Collections;
using UnityEngine;

public class uiButtons_BackMenu : MonoBehaviour
{
	private void Start()
	{
		this.canpush = true;
		this.canpush_dpad = true;
		// If the MogaControllerManager object or its script is absent, this block is skipped and
		// the buttons still work by touch.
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
		uibutton.positionFromBottomLeft(0f, 0f);
		uibutton.centerize();
		uibutton.onTouchDown += this.onTouchUpInside_BackButton;
		// buttons keeps the back button in slot 0 and the main-menu button in slot 1.
		this.buttons[0] = uibutton;
		UIButton uibutton2 = UIButton.create("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		uibutton2.positionFromBottomRight(0f, 0f);
		uibutton2.centerize();
		uibutton2.onTouchDown += this.onTouchUpInside_NextButton;
		this.buttons[1] = uibutton2;
	}

	private IEnumerator animateButton(UIObject sprite)
	{
		for (;;)
		{
			UIAnimation ani = sprite.scaleFromTo(0.2f, new Vector3(1f, 1f, 1f), new Vector3(1.25f, 1.25f, 1f), Easing.Sinusoidal.easeOut);
			ani.autoreverse = true;
			yield return new WaitForSeconds(0.4f);
		}
	}

	public void onTouchUpInside_BackButton(UIButton sender)
	{
		base.audio.Play();
		// The pulse scales from 1 to 1.4 over 0.14 s with autoreverse, and the scene change waits
		// for the animation's onComplete instead of happening at touch down.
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
		// backscreen and nextcreen default to "nothing set", so each must be set on the component
		// for the load to reach a real scene.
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

	public bool coroutine_started;

	public bool canpush = true;

	public bool canpush_dpad = true;

	public string backscreen = "nothing set";

	public string nextcreen = "nothing set";
}
