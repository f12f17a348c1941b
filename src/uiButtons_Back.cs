/*
 * Puts one touch button on screen whose press, like a MOGA A, B or Select press, leaves the scene
 * through goback, which saves MOGA_first_play as 10 and loads Stuff.MOGA_instruction_backscene or,
 * if that is empty, "Menu". Start reads the pad's key codes from the MogaControllerManager object
 * and records in Stuff whether a controller, and a Pro one, is connected. While a controller
 * counts as connected, Update starts one endless pulse on the button and polls the pad each frame.
 */
using System.Collections;
using UnityEngine;

public class uiButtons_Back : MonoBehaviour
{
	private void Start()
	{
		this.canpush = true;
		this.canpush_dpad = true;
		this.mogaManagerObject = GameObject.Find("MogaControllerManager");
		// Without the manager object or its script, the key codes keep their default value and the
		// Stuff MOGA flags are left unchanged, while touch still works.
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
				// Start only sets these flags to true; a false reading leaves any earlier value in
				// place.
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
		UIButton uibutton = UIButton.create("button_next.png", "button_next.png", 0, 0);
		uibutton.positionFromBottomRight(0.025f, 0.03f);
		uibutton.centerize();
		uibutton.onTouchDown += this.onTouchUpInside_BackButton;
		this.buttons[0] = uibutton;
		// On screens wider than 1600 pixels the button is drawn at 1.6x; only slot 0 is filled, so
		// the null check skips slot 1.
		if (Screen.width > 1600)
		{
			for (int i = 0; i < this.buttons.Length; i++)
			{
				if (this.buttons[i] != null)
				{
					this.buttons[i].localScale = new Vector3(1.6f, 1.6f, 1f);
				}
			}
		}
	}

	private IEnumerator animateButton(UIObject sprite)
	{
		for (;;)
		{
			// The pulse grows from the button's resting scale by a matching ratio, 1.6 to 2.0 on
			// wide screens and 1.0 to 1.25 otherwise, so autoreverse returns it to the size Start
			// gave it.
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

	private void Update()
	{
		if (Stuff.MOGA_connected)
		{
			if (!this.coroutine_started)
			{
				this.coroutine_started = true;
				base.StartCoroutine(this.animateButton(this.buttons[this.button_select_moga]));
			}
			// B goes back without the click sound, while A or Select plays it first.
			if (Moga_Input.GetKeyDown(this.bButtonKeyCode))
			{
				this.goback();
			}
			if (Moga_Input.GetKeyDown(this.aButtonKeyCode) || Moga_Input.GetKeyDown(this.SelectKeyCode))
			{
				base.audio.Play();
				this.goback();
			}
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
		Stuff.MOGA_first_play = 10;
		PlayerPrefs.SetInt("MOGA_first_play", Stuff.MOGA_first_play);
		if (Stuff.MOGA_instruction_backscene != string.Empty)
		{
			Application.LoadLevel(Stuff.MOGA_instruction_backscene);
		}
		else
		{
			Application.LoadLevel("Menu");
		}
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

	public string nextcreen = "nothing set";
}
