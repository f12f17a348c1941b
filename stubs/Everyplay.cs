// Stand-in for the Everyplay replay plug-in: a recording and sharing service, not rebuilt. It keeps
// one recording state and the metadata, and reports each call.
using System.Collections.Generic;
using UnityEngine;

public static class Everyplay
{
	public static bool supported = true;
	public static bool recordingSupported = true;
	public static Dictionary<string, object> metadata = new Dictionary<string, object>();

	private static bool recording, paused;

	public static bool IsSupported()
	{
		return supported;
	}

	public static bool IsRecordingSupported()
	{
		return recordingSupported;
	}

	public static bool IsRecording()
	{
		return recording;
	}

	public static bool IsPaused()
	{
		return paused;
	}

	public static void StartRecording()
	{
		report("StartRecording");
		recording = supported && recordingSupported;
		paused = false;
	}

	/// <summary>
	/// Pauses only while recording.
	/// </summary>
	public static void PauseRecording()
	{
		report("PauseRecording");
		paused = recording;
	}

	public static void ResumeRecording()
	{
		report("ResumeRecording");
		paused = false;
	}

	public static void StopRecording()
	{
		report("StopRecording");
		recording = false;
		paused = false;
	}

	public static void Show()
	{
		report("Show");
	}

	public static void ShowSharingModal()
	{
		report("ShowSharingModal");
	}

	public static void SetMetadata(string key, object value)
	{
		metadata[key] = value;
		Engine.Report("Everyplay.SetMetadata(" + key + ", " + value + ")");
	}

	private static void report(string call)
	{
		Engine.Report("Everyplay." + call + "()");
	}
}
