using UnityEngine;

/// <summary>
/// Listens for the ad and currency plug-ins' results and hands them to the award and video scripts
/// through Stuff.
/// </summary>
public class ad_rewards : MonoBehaviour
{
	private void Start()
	{
		ChartboostSDK.Chartboost.didCompleteRewardedVideo += onChartboostVideo;
		AdColony.OnVideoFinished += onAdColonyVideo;
		TapjoyAndroid.awardTapPointsSucceeded += onAwardSucceeded;
		TapjoyAndroid.awardTapPointsFailed += onAwardFailed;
	}

	private void onChartboostVideo(ChartboostSDK.CBLocation location, int reward)
	{
		Stuff.vungle_step = 2;
	}

	private void onAdColonyVideo(string zone, bool rewarded)
	{
		if (rewarded)
		{
			Stuff.vungle_step = 2;
		}
	}

	private void onAwardSucceeded()
	{
		// Step 3 means the award is the video's 20 gold; any other award is the level's gold.
		if (Stuff.vungle_step == 3)
		{
			Stuff.vungle_step = 4;
		}
		else
		{
			Stuff.gold_deposited = 1;
		}
	}

	private void onAwardFailed(string reason)
	{
		Stuff.gold_deposited = 2;
	}
}
