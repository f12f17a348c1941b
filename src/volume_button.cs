/*
 * Flips the shared Stuff.volume_on flag when a touch lands on this GUI texture, and swaps between
 * the mute and on images. A cooldown follows each flip, so a finger held down doesn't toggle the
 * flag every frame.
 */
using UnityEngine;

public class volume_button : MonoBehaviour
{
		private GUITexture gui;
		public Texture2D mute_texture;
		public Texture2D on_texture;
		public float recover_time;
		
		/// <summary>
		/// Seconds left before another toggle is allowed; 0 means ready.
		/// </summary>
		private float recover_time_count;
		
		public void Start ()
		{
				gui = (GUITexture)GetComponent (typeof(GUITexture));
				if (Stuff.volume_on == true) {
						guiTexture.texture = on_texture;
				} else {
						if (Stuff.volume_on == false) {
								guiTexture.texture = mute_texture;
						}
				}
		}
		
		// Update is called once per frame
		public void Update ()
		{		
				int i;
				for (i=0; i < Input.touchCount; i++) {
						Touch touch = Input.GetTouch (i);
						if (gui.HitTest (touch.position)) {
								// Both branches need the cooldown at 0, so if two touches hit in
								// one frame, only the first one toggles.
								if (Stuff.volume_on == true && recover_time_count == 0) {
										guiTexture.texture = mute_texture;
										Stuff.volume_on = false;
					
										recover_time_count = recover_time;
								} else {
										if (Stuff.volume_on == false && recover_time_count == 0) {
												guiTexture.texture = on_texture;
												Stuff.volume_on = true;
						
												recover_time_count = recover_time;
										}
								}
						}
				}
				// Counts down by frame time and clamps at 0, so the equality checks above can
				// match. A recover_time of 0 allows a toggle every frame.
				recover_time_count = Mathf.Max (0, recover_time_count - Time.deltaTime);
		}
}
