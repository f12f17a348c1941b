/*
 * Places one button in the bottom-left corner. After its click sound and a short grow-and-shrink
 * pulse, it opens a fixed external web page through the platform's URL handler.
 */
using UnityEngine;

public class uiButtons_facebook : MonoBehaviour
{
		void Start ()
		{
				UIButton button1 = UIButton.create ("facebook.png", "facebook.png", 0, 0);
				button1.positionFromBottomLeft (0.026f, 0.019f);
				button1.centerize ();
				button1.onTouchDown += onTouchUpInside_NextButton;
		}
		
		public void onTouchUpInside_NextButton (UIButton sender)
		{			
				audio.Play ();				
				UIAnimation ani = sender.scaleFromTo (0.14f, new Vector3 (1, 1, 1), new Vector3 (1.4f, 1.4f, 1), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
				ani.onComplete = gonext;
		}

		public void gonext ()
		{
				Application.OpenURL ("http://m.facebook.com/quadelio/");
		}
}
