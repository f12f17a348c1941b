using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class uiButtons_Store_Menu : MonoBehaviour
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

		public UIObject[] buttons = new UIObject[2];

		public bool canpush = true;
		public bool canpush_dpad = true;

		void Start()
		{
				canpush = true;
				canpush_dpad = true;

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
				
				UIButton button1 = UIButton.create ("button_mainmenu.png", "button_mainmenu.png", 0, 0);
				button1.positionFromBottomRight (0.025f, 0.03f);
				button1.centerize ();
				button1.onTouchDown += onTouchUpInside_NextButton;
				buttons [0] = button1;
				
				if (Stuff.bonus_items [3] != "bought") {
						UIButton button2 = UIButton.create ("button_store.png", "button_store.png", 0, 0);
						button2.positionFromBottomRight (0.025f, 0.3f);
						button2.centerize ();
						button2.onTouchDown += onTouchUpInside_StoreButton;
						buttons [1] = button2;
				}
				
				if (Screen.width > 1600) {
						for (int i = 0; i < buttons.Length; i++) {
								if (buttons [i] != null) {
										buttons [i].localScale = new Vector3 (1.6f, 1.6f, 1);
								}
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
										if (i != button_select_moga && buttons [i] != null) {
												buttons [i].localScale = new Vector3 (1.6f, 1.6f, 1.6f);
										}
								}
						}
			
						if (coroutine_started == false) {
								coroutine_started = true;
								StartCoroutine (animateButton (buttons [button_select_moga]));
						}
			
						if (Stuff.is_MOGA_Pro == true) {
								if (Moga_Input.GetAxis ("Horizontal") > 0.2 || Moga_Input.GetAxis ("LookHorizontal") > 0.2) {
										if (canpush == true) {
												canpush = false;
												if (button_select_moga == 1) {
														button_select_moga = 0;
														audio.Play ();
														StopAllCoroutines ();
														StartCoroutine (animateButton (buttons [button_select_moga]));
												}
										}
								}
								if (Moga_Input.GetAxis ("Horizontal") < -0.2 || Moga_Input.GetAxis ("LookHorizontal") < -0.2) {
										if (canpush == true) {
												canpush = false;
												if (button_select_moga == 0 && buttons [1] != null) {
														button_select_moga = 1;
														audio.Play ();
														StopAllCoroutines ();
														StartCoroutine (animateButton (buttons [button_select_moga]));
												}
										}
								}
				
								if (Moga_Input.GetAxis ("Horizontal") < 0.2 && Moga_Input.GetAxis ("Horizontal") > -0.2 && Moga_Input.GetAxis ("LookHorizontal") < 0.2 && Moga_Input.GetAxis ("LookHorizontal") > -0.2) {
										canpush = true;
								}
						}
			
			
						if (Moga_Input.GetKey (dpad_right)) {
								if (canpush_dpad == true) {
										canpush_dpad = false;
										if (button_select_moga == 1) {
												button_select_moga = 0;
												audio.Play ();
												StopAllCoroutines ();
												StartCoroutine (animateButton (buttons [button_select_moga]));
										}
								}
						} else if (Moga_Input.GetKey (dpad_left)) {
								if (canpush_dpad == true) {
										canpush_dpad = false;
										if (button_select_moga == 0 && buttons [1] != null) {
												button_select_moga = 1;
												audio.Play ();
												StopAllCoroutines ();
												StartCoroutine (animateButton (buttons [button_select_moga]));
										}
								}
						} else if (!Moga_Input.GetKey (dpad_left) && !Moga_Input.GetKey (dpad_right)) {
								canpush_dpad = true;
						}


						if (Moga_Input.GetKeyDown (bButtonKeyCode)) {
								gonext ();
						}
						if (Moga_Input.GetKeyDown(aButtonKeyCode) || Moga_Input.GetKeyDown (SelectKeyCode)) {
								audio.Play ();
								switch (button_select_moga) {
								case 0:			
										gonext ();
										break;
								case 1:								
										Store ();
										break;
								}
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
		
		public void onTouchUpInside_StoreButton (UIButton sender)
		{
				
				audio.Play ();
				
				UIAnimation ani = sender.scaleFromTo (0.15f, new Vector3 (1, 1, 1), new Vector3 (1.4f, 1.4f, 1), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
				ani.onComplete = Store;
		}
		
    public void gonext()
    {
				Application.LoadLevel ("Menu");
    }
		
		public void Store ()
		{
				Application.LoadLevel ("WeaponStore");
		}
}
