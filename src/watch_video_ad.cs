/*
 * Drives a rewarded-video button. The button shows as active only when Chartboost or AdColony
 * reports a video ready and the flags in Stuff allow it. A touch on the active button starts one
 * ad. This class then reacts to the shared Stuff.vungle_step counter: step 2 awards 20 Tapjoy
 * points, and step 4 shows the gold image.
 */
using UnityEngine;

public class watch_video_ad : MonoBehaviour
{
	
		private GUITexture gui;
		public Texture2D button_empty;
		public Texture2D button_on;

		public Texture2D gold_awarded;
	
		/// <summary>
		/// Set after the first accepted touch and never reset here, so a second ad never starts.
		/// </summary>
		private bool pushed;

		public void Awake ()
		{
				gui = (GUITexture)GetComponent (typeof(GUITexture));

				// Resetting here stops a leftover step 2 or 4 from triggering an award as soon as
				// the screen opens.
				Stuff.vungle_step = 0;

				// Button size grows with screen width. For example, a width of 1080 falls in the
				// second band and gives 400x100.
				if (Screen.width <= 900) {
						gui.pixelInset = new Rect (0, 0, 360, 90);
				} else if (Screen.width > 900 && Screen.width <= 1200) {
						gui.pixelInset = new Rect (0, 0, 400, 100);
				} else if (Screen.width > 1200 && Screen.width <= 1700) {
						gui.pixelInset = new Rect (0, 0, 512, 128);
				} else if (Screen.width > 1700) {
						gui.pixelInset = new Rect (0, 0, 600, 150);
				}
		}
	
		// Use this for initialization
		public void Start ()
		{
				if (ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.Default) || AdColony.IsVideoAvailable ("YOUR_ADCOLONY_ZONE_ID")) {
						// Either a weapon slot 9 of "armed" or a bonus slot 1 of "unerror" leaves
						// the button empty.
						if (Stuff.weapon_id [9] != "armed" && Stuff.new_bonus_items [1] != "unerror") {
								gui.texture = button_on;
						} else {
								gui.texture = button_empty;
						}
				} else {
						gui.texture = button_empty;
				}
		}
	
		// Update is called once per frame
		public void Update ()
		{
				if (gui.texture == button_on) {
						int i;
						for (i=0; i < Input.touchCount; i++) {
								Touch touch = Input.GetTouch (i);
								if (gui.HitTest (touch.position) && pushed == false) {
										pushed = true;
										guiTexture.color = Color.white;
										//watch ad
										if (ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.Default)) {
												Stuff.ad_showing = true;
												ChartboostSDK.Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.Default);
										} else if (AdColony.IsVideoAvailable ("YOUR_ADCOLONY_ZONE_ID")) {
												Stuff.ad_showing = true;
												AdColony.ShowVideoAd ("YOUR_ADCOLONY_ZONE_ID");
										} else {
												gui.texture = button_empty;
										}
								}
						}
				}
				if (Stuff.vungle_step == 2) {
						// Moving straight to 3 makes the points award run once.
						Stuff.vungle_step = 3;
						
						TapjoyAndroid.awardTapPoints (20);
				}
				if (Stuff.vungle_step == 4) {
						Stuff.vungle_step = 0;
						gui.texture = gold_awarded;
						audio.Play ();
						// The gold image no longer equals button_on, so later touches are ignored.
						guiTexture.color = Color.grey;
				}		
		}
}
