/*
 * Tests for the Everyplay scripts: recording that follows the pause flag, stopping with level
 * metadata, and the all-replays and watch-replay buttons. The replay option and recording support
 * decide whether the buttons show and whether anything is recorded.
 */
using UnityEngine;
using Xunit;

public class EveryplayTests : SceneTest
{
	[Fact]
	public void RecordingFollowsThePause()
	{
		// With replays on, recording starts on the first frame. Setting the pause flag pauses it,
		// and clearing the flag resumes it.
		Stuff.replay_ON = true;
		Put<everyplay_record_gameplay>();
		Frame();
		Assert.True(Everyplay.IsRecording());
		Stuff.paused = true;
		Frame();
		Assert.True(Everyplay.IsPaused());
		Stuff.paused = false;
		Frame();
		Assert.False(Everyplay.IsPaused());
		Assert.Contains("Everyplay.ResumeRecording()", Engine.reports);
	}

	[Fact]
	public void StopRecordingNamesTheLevel()
	{
		Everyplay.StartRecording();
		// The level name metadata comes from the last level: B_level03 maps to Mega Level 3.
		Stuff.lastlevel = "B_level03";
		Put<everyplay_stoprecording>();
		Frame();
		Assert.False(Everyplay.IsRecording());
		Assert.Equal("Mega Level 3", Everyplay.metadata["level_name"]);
	}

	[Theory]
	[InlineData("level01", "Story Level 1")]
	[InlineData("survival03", "Survival Level 3")]
	[InlineData("level09", null)]
	public void LevelNamesMapFromTheLastLevel(string level, string name)
	{
		// level09 has no mapping, so the level name is null.
		Stuff.lastlevel = level;
		Put<everyplay_stoprecording>();
		Frame();
		Assert.Equal(name, Everyplay.metadata["level_name"]);
	}

	[Fact]
	public void AllReplaysStopsTheRecordingAndOpensTheListOncePerHalfSecond()
	{
		// The button stops a recording that is already running on its first frame. Two taps in
		// consecutive frames open the list once, and another tap after 0.5 s opens it again.
		Stuff.replay_ON = true;
		Everyplay.StartRecording();
		Put<everyplay_button_allreplays>();
		Frame();
		Assert.False(Everyplay.IsRecording());
		TapTexture();
		TapTexture();
		Assert.Equal(1, Count("Everyplay.Show()"));
		Assert.Equal(1, Count("AudioSource.Play(everyplay_button_allreplays)"));
		Wait(0.5f);
		TapTexture();
		Assert.Equal(2, Count("Everyplay.Show()"));
	}

	[Fact]
	public void WatchReplayOpensTheSharingView()
	{
		Stuff.replay_ON = true;
		Put<everyplay_button_watchreplay>();
		Frame();
		TapTexture();
		Assert.Contains("Everyplay.ShowSharingModal()", Engine.reports);
		Assert.Contains("AudioSource.Play(everyplay_button_watchreplay)", Engine.reports);
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void ReplaysOffOrUnsupportedHideTheButtonsAndRecordNothing(bool replays, bool supported)
	{
		// With replays off, both buttons hide. When recording is unsupported, only the watch
		// button hides, and the all-replays button still opens the list.
		Stuff.replay_ON = replays;
		Everyplay.recordingSupported = supported;
		Put<everyplay_record_gameplay>();
		GUITexture all = Put<everyplay_button_allreplays>().guiTexture;
		GUITexture watch = Put<everyplay_button_watchreplay>().guiTexture;
		Frame();
		TapTexture();
		Assert.Equal(replays, all.enabled);
		Assert.False(watch.enabled);
		Assert.DoesNotContain("Everyplay.StartRecording()", Engine.reports);
		Assert.DoesNotContain("Everyplay.ShowSharingModal()", Engine.reports);
		Assert.Equal(replays ? 1 : 0, Count("Everyplay.Show()"));
	}
}
