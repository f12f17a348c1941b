using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class uiButtons_Next_levelstats : MonoBehaviour
{
		public KeyCode aButtonKeyCode;	
		public KeyCode bButtonKeyCode;
		public KeyCode SelectKeyCode;

		public KeyCode dpad_left;
		public KeyCode dpad_right;

		public GameObject mogaManagerObject;
		public Moga_ControllerManager mogaManagerScript;
		public int button_select_moga = 0;

		public bool coroutine_started;
		public UIObject[] buttons = new UIObject[1];

		public bool canpush = false;
		public bool canpush_dpad = false;
		public bool canpush_buttons = false;

		void Start()
		{
				mogaManagerObject = GameObject.Find ("MogaControllerManager");
				#if UNITY_ANDROID && !UNITY_EDITOR
				if (mogaManagerObject != null) {
						mogaManagerScript = mogaManagerObject.GetComponent<Moga_ControllerManager> ();
			
						if (mogaManagerScript != null) {
								Moga_Input.RegisterMogaController ();
								
								aButtonKeyCode = mogaManagerScript.p1ButtonA;
								bButtonKeyCode = mogaManagerScript.p1ButtonB;
								SelectKeyCode = mogaManagerScript.p1ButtonSelect;
								dpad_left = mogaManagerScript.p1ButtonDPadLeft;
								dpad_right = mogaManagerScript.p1ButtonDPadRight;
				
								if (mogaManagerScript.isControllerConnected ()) {
										Stuff.MOGA_connected = true;
								}
								if (mogaManagerScript.isControllerMogaPro ()) {
										Stuff.is_MOGA_Pro = true;
								}
						}
				}
				#endif		
				
				UIButton button1 = UIButton.create ("button_next.png", "button_next.png", 0, 0);
				button1.positionFromBottomRight (0.025f, 0.03f);
				button1.centerize ();
				button1.onTouchDown += onTouchUpInside_NextButton;
				buttons [0] = button1;
				
				if (Screen.width > 1600) {
						for (int i = 0; i < buttons.Length; i++) {
								buttons [i].localScale = new Vector3 (1.6f, 1.6f, 1);
						}
				}
		}

		IEnumerator animateButton (UIObject sprite)
		{
				
				while (true) {
						if (Screen.width > 1600) {
								//scale button
								UIAnimation ani = sprite.scaleFromTo (0.2f, new Vector3 (1.6f, 1.6f, 1), new Vector3 (2, 2, 1), Easing.Sinusoidal.easeOut);
								ani.autoreverse = true;
						} else {
								//scale button
								UIAnimation ani = sprite.scaleFromTo (0.2f, new Vector3 (1, 1, 1), new Vector3 (1.25f, 1.25f, 1), Easing.Sinusoidal.easeOut);
								ani.autoreverse = true;
						}
						yield return new WaitForSeconds (0.4f);
				}
		}
		
    void Update()
		{
				#if UNITY_ANDROID && !UNITY_EDITOR
				if (Stuff.MOGA_connected == true) {
						if (Screen.width > 1600) {
								for (int i = 0; i < buttons.Length; i++) {
										if (i != button_select_moga) {
												buttons [i].localScale = new Vector3 (1.6f, 1.6f, 1.6f);
										}
								}
						}
			
						if (coroutine_started == false) {
								coroutine_started = true;
								StartCoroutine (animateButton (buttons [0]));
						}
			
						if (Moga_Input.GetKeyDown (bButtonKeyCode)) {
								gonext ();
						}
						if (Moga_Input.GetKeyDown (aButtonKeyCode) || Moga_Input.GetKeyDown (SelectKeyCode)) {
								audio.Play ();
								gonext ();
						}
				}
				#endif
		}
		
		public void onTouchUpInside_NextButton (UIButton sender)
		{
				audio.Play ();
				
				UIAnimation ani = sender.scaleFromTo (0.14f, new Vector3 (1, 1, 1), new Vector3 (1.4f, 1.4f, 1), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
				ani.onComplete = gonext;
				
				return;
		}

		public void gonext ()
		{
				if (Stuff.lastlevel == "level01" || Stuff.lastlevel == "level02" || Stuff.lastlevel == "level03" || Stuff.lastlevel == "level04" || Stuff.lastlevel == "level05" || Stuff.lastlevel == "level06" || Stuff.lastlevel == "level07" || Stuff.lastlevel == "level08") {
						switch (Stuff.lastlevel) {			
						case "level01":
								Application.LoadLevel ("post_screen_level01");
								break;
						case "level02":
								Application.LoadLevel ("post_screen_level02");
								break;
						case "level03":
								Application.LoadLevel ("post_screen_level03");
								break;
						case "level04":
								Application.LoadLevel ("post_screen_level04");
								break;
						case "level05":
								Application.LoadLevel ("post_screen_level05");
								break;
						case "level06":
								Application.LoadLevel ("post_screen_level06");
								break;
						case "level07":
								Application.LoadLevel ("post_screen_level07");
								break;
						case "level08":
								Application.LoadLevel ("post_screen_level08");
								break;		
						}
				} else {
						Application.LoadLevel ("post_screen");
				}
		}
}
