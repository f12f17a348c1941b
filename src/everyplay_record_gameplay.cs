/*
 * Starts an Everyplay recording when the scene begins if replays are on and supported, then each
 * frame pauses it while Stuff.paused is set and resumes it once that flag clears.
 */
using UnityEngine;

public class everyplay_record_gameplay : MonoBehaviour
{
	private void Start()
	{
		if (Stuff.replay_ON && Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
		{
			Everyplay.StartRecording();
		}
	}

	private void Update()
	{
		if (Stuff.paused && Stuff.replay_ON && Everyplay.IsRecording() && !Everyplay.IsPaused())
		{
			Everyplay.PauseRecording();
		}
		if (!Stuff.paused && Stuff.replay_ON && Everyplay.IsRecordingSupported() && Everyplay.IsPaused())
		{
			Everyplay.ResumeRecording();
		}
	}
}
