/*
 * Shows one interstitial on every scene start unless a Stuff flag matches its listed string,
 * falling back from a cached Chartboost ad to a ready AdMob ad to a PlayHaven content request.
 */
using UnityEngine;

public class load_ad_cs : MonoBehaviour
{
	private void Start()
	{
		if (Stuff.weapon_id[9] != "armed" && Stuff.new_bonus_items[1] != "unerror")
		{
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
