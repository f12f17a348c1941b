/*
 * Places a back button at the bottom left and a main-menu button at the bottom right with no
 * controller support; a touch plays the click sound and a 0.14 s pulse, and when the pulse
 * completes it loads backscreen or nextcreen.
 */
using UnityEngine;

public class uiButtons_BackMenu_backup : MonoBehaviour
{
	private void Start()
	{
		UIButton uibutton = UIButton.create("button_back.png", "button_back.png", 0, 0);
		uibutton.positionFromBottomLeft(0f, 0f);
		uibutton.centerize();
		// onTouchDown fires as the finger lands, so the handler runs at touch start, while the
		// scene itself changes only after the pulse's onComplete.
		uibutton.onTouchDown += this.onTouchUpInside_BackButton;
		UIButton uibutton2 = UIButton.create("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		uibutton2.positionFromBottomRight(0f, 0f);
		uibutton2.centerize();
		uibutton2.onTouchDown += this.onTouchUpInside_NextButton;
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

	public string backscreen = "nothing set";

	public string nextcreen = "nothing set";
}
