// Stand-ins for the game's ad plug-ins: Chartboost, AdMob, AdColony and the PlayHaven content
// requester. Ad services are not rebuilt: each has only the ads that are cached or that a test
// makes ready, and reports each ad it requests or shows.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation Default = new CBLocation("Default");

		private string name;

		private CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		/// <summary>
		/// Raised when a rewarded video has been watched to its end, with its location and reward.
		/// </summary>
		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		// Each video this stand-in shows carries one reward.
		private const int reward = 1;
		private static HashSet<string> interstitials = new HashSet<string>();
		private static HashSet<string> rewardedVideos = new HashSet<string>();

		public static void cacheInterstitial(CBLocation location)
		{
			cache(interstitials, "cacheInterstitial", location);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return interstitials.Contains(location.ToString());
		}

		public static void showInterstitial(CBLocation location)
		{
			show(interstitials, "showInterstitial", location);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			cache(rewardedVideos, "cacheRewardedVideo", location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return rewardedVideos.Contains(location.ToString());
		}

		/// <summary>
		/// Shows the cached video, which then plays to its end at once.
		/// </summary>
		public static void showRewardedVideo(CBLocation location)
		{
			if (show(rewardedVideos, "showRewardedVideo", location) && didCompleteRewardedVideo != null)
			{
				didCompleteRewardedVideo(location, reward);
			}
		}

		private static void cache(HashSet<string> ads, string call, CBLocation location)
		{
			ads.Add(location.ToString());
			Engine.Report("Chartboost." + call + "(" + location + ")");
		}

		/// <summary>
		/// Shows and uses up the ad cached for this location; with none, nothing is shown.
		/// </summary>
		private static bool show(HashSet<string> ads, string call, CBLocation location)
		{
			if (!ads.Remove(location.ToString()))
			{
				return false;
			}
			Engine.Report("Chartboost." + call + "(" + location + ")");
			return true;
		}
	}
}

public static class AdMobAndroid
{
	/// <summary>
	/// The scripts load no interstitial, so only a test sets this.
	/// </summary>
	public static bool interstitialLoaded;

	public static bool isInterstitalReady()
	{
		return interstitialLoaded;
	}

	public static void displayInterstital()
	{
		if (interstitialLoaded)
		{
			interstitialLoaded = false;
			Engine.Report("AdMobAndroid.displayInterstital()");
		}
	}
}

public static class AdColony
{
	/// <summary>
	/// Raised when a video has ended, with its zone and whether it earned its reward.
	/// </summary>
	public static event Action<string, bool> OnVideoFinished;

	/// <summary>
	/// The zones that have a video, each with whether it earns a reward; only a test gives one.
	/// </summary>
	public static Dictionary<string, bool> videos = new Dictionary<string, bool>();

	public static bool IsVideoAvailable(string zone)
	{
		return videos.ContainsKey(zone);
	}

	/// <summary>
	/// Shows and uses up the zone's video, which then plays to its end at once.
	/// </summary>
	public static void ShowVideoAd(string zone)
	{
		bool rewarded;
		if (!videos.TryGetValue(zone, out rewarded))
		{
			return;
		}
		videos.Remove(zone);
		Engine.Report("AdColony.ShowVideoAd(" + zone + ")");
		if (OnVideoFinished != null)
		{
			OnVideoFinished(zone, rewarded);
		}
	}
}

/// <summary>
/// The PlayHaven content requester; a scene holds it on a GameObject named PlayHavenContentRequester.
/// </summary>
public class PlayHavenContentRequester : MonoBehaviour
{
	public void RequestPlayHavenContent()
	{
		Engine.Report("PlayHaven.RequestPlayHavenContent()");
	}
}
