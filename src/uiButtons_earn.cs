/*
 * Shows two touch buttons. Each press plays the attached audio source, then pulses the button up
 * to 1.4x size and back. The button's action runs only when that pulse finishes. The decline
 * action picks a loader scene from the last level stored in Stuff.
 */
using UnityEngine;

public class uiButtons_earn : MonoBehaviour
{
		void Start ()
		{
				// Positions are screen fractions from the bottom-right corner, so both buttons
				// share a horizontal offset and sit at different heights.
				UIButton button1 = UIButton.create ("button_nothanks.png", "button_nothanks.png", 0, 0);
				button1.positionFromBottomRight (0.1f, 0.2f);
				button1.centerize ();
				button1.onTouchDown += onTouchUpInside_BackButton;

				UIButton button2 = UIButton.create ("button_play.png", "button_play.png", 0, 0);
				button2.positionFromBottomRight (0.35f, 0.2f);
				button2.centerize ();
				button2.onTouchDown += onTouchUpInside_NextButton;
		}

		public void onTouchUpInside_BackButton (UIButton sender)
		{	
				audio.Play ();		
				// With autoreverse the button grows to 1.4 and returns. Setting goback as
				// onComplete makes the scene change wait for the pulse.
				UIAnimation ani = sender.scaleFromTo (0.14f, new Vector3 (1, 1, 1), new Vector3 (1.4f, 1.4f, 1), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
				ani.onComplete = goback;				
		}
		
		public void onTouchUpInside_NextButton (UIButton sender)
		{
				audio.Play ();			
				UIAnimation ani = sender.scaleFromTo (0.14f, new Vector3 (1, 1, 1), new Vector3 (1.4f, 1.4f, 1), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
				ani.onComplete = gonext;
		}

		/// <summary>
		/// Picks the loader scene from the level last played; an unlisted level loads no scene.
		/// </summary>
		public void goback ()
		{
				// These are exact, case-sensitive compares. For example, "B_level03" misses this
				// group and loads LoadLevel2 below.
				if (Stuff.lastlevel == "level01" || Stuff.lastlevel == "level02" || Stuff.lastlevel == "level03" || Stuff.lastlevel == "level04" || Stuff.lastlevel == "level05" || Stuff.lastlevel == "level06" || Stuff.lastlevel == "level07" || Stuff.lastlevel == "level08") {
						Application.LoadLevel ("LoadLevel");
				} else {
						if (Stuff.lastlevel == "B_level01" || Stuff.lastlevel == "B_level02" || Stuff.lastlevel == "B_level03" || Stuff.lastlevel == "B_level04") {
								Application.LoadLevel ("LoadLevel2");
						} else {
								if (Stuff.lastlevel == "survival01" || Stuff.lastlevel == "survival02" || Stuff.lastlevel == "survival03") {
										Application.LoadLevel ("LoadSurvival");
								}
			
						}
				}
		}
		
		public void gonext ()
		{
				
		}
}
