/*
 * Checks every touch each frame. When one lands on this GUI texture, it clears the shared
 * Stuff.exit flag and loads the Options scene.
 */
using UnityEngine;

public class volume_button_options : MonoBehaviour
{
		private GUITexture gui;
		public void Start ()
		{
				gui = (GUITexture)GetComponent (typeof(GUITexture));
		}
		
		// Update is called once per frame
		public void Update ()
		{		
				int i;
				for (i=0; i < Input.touchCount; i++) {
						Touch touch = Input.GetTouch (i);
						if (gui.HitTest (touch.position)) {
								Stuff.exit = false;							
								Application.LoadLevel ("Options");
						}
				}
		}
}
