/*
 * On scene start, preloads a Chartboost interstitial and a rewarded video at the default location,
 * each only when none is cached yet and neither Stuff flag matches its listed string.
 */
using UnityEngine;

public class cache_chartboost_ads : MonoBehaviour
{
	private void Start()
	{
		if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default) && Stuff.weapon_id[9] != "armed" && Stuff.new_bonus_items[1] != "unerror")
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		}
		if (!ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default) && Stuff.weapon_id[9] != "armed" && Stuff.new_bonus_items[1] != "unerror")
		{
			ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);
		}
	}
}
