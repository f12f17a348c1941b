/// <summary>
/// The game's shared state, read and written by the scripts of every scene.
/// </summary>
public static class Stuff
{
	// Purchase states: weapon_id[9] "armed" and new_bonus_items[1] "unerror" mean no ads were
	// bought, bonus_items[3] "bought" that the store was. All start unpaid.
	public static string[] weapon_id = new string[10];
	public static string[] new_bonus_items = new string[2];
	public static string[] bonus_items = new string[4];

	public static bool replay_ON;
	public static bool paused;
	public static bool MOGA_connected;
	public static bool is_MOGA_Pro;
	public static bool showAd_afterpause;
	public static bool volume_on;
	public static bool exit;
	public static bool ad_showing;

	// 0 while an award is pending, 1 once it arrived, 2 when it failed.
	public static int gold_deposited;
	public static int level_awarded_gold;
	public static int MOGA_first_play;
	public static int loadlevels_MOGA_select;
	// The video reward's steps: 0 none, 2 watched, 3 gold asked for, 4 gold arrived.
	public static int vungle_step;

	public static string lastlevel;
	public static string MOGA_instruction_backscene = string.Empty;
}
