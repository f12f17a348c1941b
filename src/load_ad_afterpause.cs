/*
 * When Stuff.showAd_afterpause is set and neither Stuff flag matches its listed string, shows one
 * interstitial on scene start, trying Chartboost, then AdMob, then a PlayHaven request; the flag
 * is cleared first, so it fires once.
 */
using UnityEngine;

public class load_ad_afterpause : MonoBehaviour
{
	private void Start()
	{
		if (Stuff.showAd_afterpause && Stuff.weapon_id[9] != "armed" && Stuff.new_bonus_items[1] != "unerror")
		{
			Stuff.showAd_afterpause = false;
			if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
			{
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			}
			else if (AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
			}
			else
			{
				GameObject.Find("PlayHavenContentRequester").SendMessage("RequestPlayHavenContent");
			}
		}
	}
}
