/*
 * Ends any running Everyplay recording when the scene starts and tags it with a readable name for
 * the last level played, looked up from Stuff.lastlevel.
 */
using UnityEngine;

public class everyplay_stoprecording : MonoBehaviour
{
	private void Start()
	{
		if (Everyplay.IsRecording())
		{
			Everyplay.StopRecording();
		}
		// GetLevelData must run before SetMetadata because it fills levelName; a level missing
		// from the switch leaves levelName null, and that null is what gets passed on.
		this.GetLevelData();
		Everyplay.SetMetadata("level_name", this.levelName);
	}

	private void GetLevelData()
	{
		// Maps each scene name to a display name, e.g. "B_level03" becomes "Mega Level 3"; story,
		// mega and survival levels are covered.
		switch (Stuff.lastlevel)
		{
		case "level01":
			this.levelName = "Story Level 1";
			break;
		case "level02":
			this.levelName = "Story Level 2";
			break;
		case "level03":
			this.levelName = "Story Level 3";
			break;
		case "level04":
			this.levelName = "Story Level 4";
			break;
		case "level05":
			this.levelName = "Story Level 5";
			break;
		case "level06":
			this.levelName = "Story Level 6";
			break;
		case "level07":
			this.levelName = "Story Level 7";
			break;
		case "level08":
			this.levelName = "Story Level 8";
			break;
		case "B_level01":
			this.levelName = "Mega Level 1";
			break;
		case "B_level02":
			this.levelName = "Mega Level 2";
			break;
		case "B_level03":
			this.levelName = "Mega Level 3";
			break;
		case "B_level04":
			this.levelName = "Mega Level 4";
			break;
		case "B_level05":
			this.levelName = "Mega Level 5";
			break;
		case "B_level06":
			this.levelName = "Mega Level 6";
			break;
		case "B_level07":
			this.levelName = "Mega Level 7";
			break;
		case "B_level08":
			this.levelName = "Mega Level 8";
			break;
		case "survival01":
			this.levelName = "Survival Level 1";
			break;
		case "survival02":
			this.levelName = "Survival Level 2";
			break;
		case "survival03":
			this.levelName = "Survival Level 3";
			break;
		}
	}

	private string levelName;
}
