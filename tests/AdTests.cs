/*
 * Tests for the ad scripts: caching, the interstitial fallback chain, the after-pause ad, the
 * no-ads purchase, the rewarded-video button and the gold award button. Each test sets the shared
 * static ad and game state, places scripts with Put, advances frames, and then checks the reports
 * that Engine records or the state that was left behind.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
	[Fact]
	public void CacheChartboostAdsCachesWhatIsNotCachedYet()
	{
		// With the interstitial already cached, only the rewarded video is missing, so the script
		// should add that one and leave the interstitial alone.
		Chartboost.cacheInterstitial(CBLocation.Default);
		Put<cache_chartboost_ads>();
		Frame();
		// A count of one means the interstitial was cached once in all, and the script did not
		// cache it again.
		Assert.Equal(1, Count("Chartboost.cacheInterstitial(Default)"));
		Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));
	}

	[Fact]
	public void LoadAdTriesChartboostThenAdMobThenPlayHaven()
	{
		// Both Chartboost and AdMob are ready at first, so each Put should use up the next network
		// in turn: Chartboost, then AdMob, then PlayHaven.
		Chartboost.cacheInterstitial(CBLocation.Default);
		AdMobAndroid.interstitialLoaded = true;
		Put<load_ad_cs>();
		Frame();
		Assert.Contains("Chartboost.showInterstitial(Default)", Engine.reports);
		// AdMob is still ready after the first ad, which shows that Chartboost took precedence
		// without touching AdMob.
		Assert.True(AdMobAndroid.isInterstitalReady());
		Put<load_ad_cs>();
		Frame();
		Assert.Contains("AdMobAndroid.displayInterstital()", Engine.reports);
		Assert.DoesNotContain("PlayHaven.RequestPlayHavenContent()", Engine.reports);
		Put<load_ad_cs>();
		Frame();
		Assert.Contains("PlayHaven.RequestPlayHavenContent()", Engine.reports);
	}

	[Fact]
	public void LoadAdAfterPauseShowsOneAdOnlyWhenAsked()
	{
		Put<load_ad_afterpause>();
		Frame();
		Assert.DoesNotContain("PlayHaven.RequestPlayHavenContent()", Engine.reports);
		// Both scripts placed next run in the same frame. The flag is cleared after the first
		// request, so the second script finds it false and requests nothing.
		Stuff.showAd_afterpause = true;
		Put<load_ad_afterpause>();
		Put<load_ad_afterpause>();
		Frame();
		Assert.Equal(1, Count("PlayHaven.RequestPlayHavenContent()"));
		Assert.False(Stuff.showAd_afterpause);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void NoAdsBoughtCachesAndShowsNoAd(bool armedWeapon)
	{
		// Both branches count as having bought no ads: an armed weapon in slot 9 or the bonus item
		// in slot 1.
		if (armedWeapon)
		{
			Stuff.weapon_id[9] = "armed";
		}
		else
		{
			Stuff.new_bonus_items[1] = "unerror";
		}
		Stuff.showAd_afterpause = true;
		Chartboost.cacheInterstitial(CBLocation.Default);
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		Put<cache_chartboost_ads>();
		Put<load_ad_cs>();
		Put<load_ad_afterpause>();
		watch_video_ad video = Put<watch_video_ad>();
		Frame();
		// The only two Chartboost reports are the two cache calls made by the test itself, so none
		// of the four scripts cached or showed anything.
		Assert.Equal(2, Engine.reports.FindAll(r => r.StartsWith("Chartboost.")).Count);
		Assert.DoesNotContain("PlayHaven.RequestPlayHavenContent()", Engine.reports);
		Assert.Same(video.button_empty, video.guiTexture.texture);
	}

	[Fact]
	public void VideoRewardRunsFromTapToGoldAwarded()
	{
		// With a rewarded video cached, the button shows its on texture. One tap shows the video,
		// greys the button, plays the sound once and adds 20 to the balance.
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		watch_video_ad video = Put<watch_video_ad>();
		Frame();
		Assert.Same(video.button_on, video.guiTexture.texture);
		TapTexture();
		Assert.Contains("Chartboost.showRewardedVideo(Default)", Engine.reports);
		Assert.Same(video.gold_awarded, video.guiTexture.texture);
		Assert.Equal(Color.grey, video.guiTexture.color);
		Assert.Equal(1, Count("AudioSource.Play(watch_video_ad)"));
		Assert.Equal(20, TapjoyAndroid.balance);
		// Caching again and tapping again neither shows a second video nor pays again, so the
		// button stays spent once gold is awarded.
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		TapTexture();
		Assert.Equal(1, Count("Chartboost.showRewardedVideo(Default)"));
		Assert.Equal(20, TapjoyAndroid.balance);
	}

	[Theory]
	[InlineData(true, 20)]
	[InlineData(false, 0)]
	public void VideoFallsBackToAdColonyAndRewardsOnlyAnEarnedVideo(bool earned, int gold)
	{
		// No Chartboost video is cached, so a tap falls back to the AdColony zone. The zone's
		// earned flag decides between 20 gold and none.
		AdColony.videos["YOUR_ADCOLONY_ZONE_ID"] = earned;
		watch_video_ad video = Put<watch_video_ad>();
		Frame();
		Assert.Same(video.button_on, video.guiTexture.texture);
		TapTexture();
		Assert.Contains("AdColony.ShowVideoAd(YOUR_ADCOLONY_ZONE_ID)", Engine.reports);
		Assert.Equal(gold, TapjoyAndroid.balance);
	}

	[Theory]
	[InlineData(800, 360)]
	[InlineData(1000, 400)]
	[InlineData(1280, 512)]
	[InlineData(1920, 600)]
	public void VideoButtonGrowsWithTheScreen(int screenWidth, float insetWidth)
	{
		// Sample widths: 800 gives 360, 1000 gives 400, 1280 gives 512 and 1920 gives 600, and the
		// height is always a quarter of the width (1280 gives 512 by 128).
		Screen.width = screenWidth;
		watch_video_ad video = Put<watch_video_ad>();
		Assert.Equal(insetWidth, video.guiTexture.pixelInset.width);
		Assert.Equal(insetWidth / 4f, video.guiTexture.pixelInset.height);
	}

	[Fact]
	public void AwardGoldTapAwardsTheLevelsGold()
	{
		Stuff.level_awarded_gold = 35;
		// Tapjoy init is reported as soon as the script is placed, before any frame runs.
		Put<uiButtons_AwardGold>();
		Assert.Contains("TapjoyAndroid.init(YOUR_TAPJOY_APP_ID, YOUR_TAPJOY_SECRET_KEY, True)", Engine.reports);
		Frame();
		Tap("button_awardcoins.png");
		Assert.Equal(35, TapjoyAndroid.balance);
		// On success the first label reads the award message, the second is emptied and the
		// level's gold is reset to zero.
		Assert.Equal("Gold Coins Awarded!", GameObject.Find("Text_EnemyAccuracy").guiText.text);
		Assert.Equal(string.Empty, GameObject.Find("Text_GoldAwarded").guiText.text);
		Assert.Equal(0, Stuff.level_awarded_gold);
	}

	[Fact]
	public void AwardGoldRefusedShowsTheErrorAndTapsAgain()
	{
		// The level's gold is left at its reset value of zero, so awarding zero points is refused
		// and the error text is shown.
		Put<uiButtons_AwardGold>();
		Frame();
		Tap("button_awardcoins.png");
		Assert.Equal("Error Occured", GameObject.Find("Text_EnemyAccuracy").guiText.text);
		Assert.Equal("Please try again.", GameObject.Find("Text_GoldAwarded").guiText.text);
		Assert.Equal(0, Stuff.level_awarded_gold);
		Tap("button_awardcoins.png");
		// Two awards of zero mean the button takes a second tap, and the single made button shows
		// that a retry builds no new button.
		Assert.Equal(2, Count("TapjoyAndroid.awardTapPoints(0)"));
		Assert.Single(UIButton.made);
	}
}
