/*
 * Tests for the menu buttons: the Facebook, volume and options buttons, the back, next, store and
 * earn button sets, and the button scaling on wide screens. Scripts are placed with Put, tapped
 * through their image or GUITexture, and judged by the scene that gets loaded, the sounds played,
 * the stored prefs and the button scales.
 */
using UnityEngine;
using Xunit;

public class ButtonTests : SceneTest
{
	[Fact]
	public void FacebookButtonOpensThePageOnceAndHidesForAGamepad()
	{
		// On the first frame the script resets the deposited gold from 2 to 0.
		Stuff.gold_deposited = 2;
		GUITexture gui = Put<facebook_button>().guiTexture;
		Frame();
		Assert.Equal(0, Stuff.gold_deposited);
		// Two taps in consecutive frames open the page only once.
		TapTexture();
		TapTexture();
		Assert.Equal(1, Count("Application.OpenURL(http://m.facebook.com/examplegamepage/)"));
		Stuff.MOGA_connected = true;
		Frame();
		Assert.False(gui.enabled);
	}

	[Fact]
	public void FacebookUIButtonBouncesThenOpensThePage()
	{
		Put<uiButtons_facebook>();
		Frame();
		// Touching starts a bounce above 1.2 within 0.1 s and plays the sound at once. The page
		// opens only after about 0.3 s, and the scale then settles back to 1.
		Touch("facebook.png");
		Assert.True(Peak("facebook.png", 0.1f) > 1.2f);
		Assert.Contains("AudioSource.Play(uiButtons_facebook)", Engine.reports);
		Assert.Null(Application.openedURL);
		Wait(0.3f);
		Assert.Equal("http://m.facebook.com/quadelio/", Application.openedURL);
		Assert.Equal(1f, UIButton.Find("facebook.png").localScale.x, 3);
	}

	[Fact]
	public void VolumeButtonFlipsTheSoundOncePerRecoverTime()
	{
		Stuff.volume_on = true;
		volume_button volume = Put<volume_button>();
		// With a recover time of 1 s, the second tap in the next frame is ignored. After waiting 1
		// s, a tap flips the sound back on.
		volume.recover_time = 1f;
		Frame();
		Assert.Same(volume.on_texture, volume.guiTexture.texture);
		TapTexture();
		TapTexture();
		Assert.False(Stuff.volume_on);
		Assert.Same(volume.mute_texture, volume.guiTexture.texture);
		Wait(1f);
		TapTexture();
		Assert.True(Stuff.volume_on);
		Assert.Same(volume.on_texture, volume.guiTexture.texture);
	}

	[Fact]
	public void VolumeOptionsLoadsOptions()
	{
		Stuff.exit = true;
		Put<volume_button_options>();
		Frame();
		TapTexture();
		Assert.False(Stuff.exit);
		Assert.Equal("Options", Application.loadedLevelName);
	}

	[Fact]
	public void BackSavesTheFirstPlayAndReturnsToTheRecordedScene()
	{
		// With no back scene recorded, the button loads Menu and stores 10 under MOGA_first_play.
		// Once a back scene is recorded, it loads that scene.
		Put<uiButtons_Back>();
		Frame();
		Tap("button_next.png");
		Assert.Equal(10, PlayerPrefs.GetInt("MOGA_first_play"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Stuff.MOGA_instruction_backscene = "Options";
		Tap("button_next.png");
		Assert.Equal("Options", Application.loadedLevelName);
	}

	[Fact]
	public void BackMenuLoadsItsScenes()
	{
		BackAndMainMenu(Put<uiButtons_BackMenu>());
	}

	[Fact]
	public void BackMenuBackupLoadsItsScenes()
	{
		BackAndMainMenu(Put<uiButtons_BackMenu_backup>());
	}

	[Fact]
	public void BackMenuSelectLevelLoadsItsScenes()
	{
		BackAndMainMenu(Put<uiButtons_BackMenu_selectlevel>());
	}

	[Theory]
	[InlineData("level03", "post_screen_level03")]
	[InlineData("B_level01", "post_screen")]
	public void NextLoadsThePostScreenOfTheLevel(string level, string scene)
	{
		// level03 loads its own post screen, while B_level01 loads the plain post screen.
		Stuff.lastlevel = level;
		Put<uiButtons_Next_levelstats>();
		Frame();
		Tap("button_next.png");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void StoreMenuLoadsMenuAndStore()
	{
		Put<uiButtons_Store_Menu>();
		Frame();
		Tap("button_mainmenu.png");
		Assert.Equal("Menu", Application.loadedLevelName);
		Tap("button_store.png");
		Assert.Equal("WeaponStore", Application.loadedLevelName);
	}

	[Fact]
	public void StoreBoughtHasNoStoreButton()
	{
		// Bought bonus item 3 removes the store button and keeps only the main menu button.
		Stuff.bonus_items[3] = "bought";
		Screen.width = 1920;
		Put<uiButtons_Store_Menu>();
		Frame();
		Assert.Null(UIButton.Find("button_store.png"));
		Assert.NotNull(UIButton.Find("button_mainmenu.png"));
	}

	[Theory]
	[InlineData(1920, 1.6f)]
	[InlineData(1600, 1f)]
	public void WideScreensDrawTheButtonsLarger(int screenWidth, float scale)
	{
		// A 1920 width scales every button to 1.6, and 1600 keeps scale 1. The four scripts build
		// six buttons between them.
		Screen.width = screenWidth;
		Put<uiButtons_Back>();
		Put<uiButtons_BackMenu_selectlevel>();
		Put<uiButtons_Next_levelstats>();
		Put<uiButtons_Store_Menu>();
		Frame();
		Assert.Equal(6, UIButton.made.Count);
		Assert.All(UIButton.made, b => Assert.Equal(scale, b.localScale.x));
	}

	[Fact]
	public void EarnNoThanksLoadsTheLoaderAndPlayOnlyBounces()
	{
		// For level05, the play button bounces and plays its sound but loads nothing, while no
		// thanks loads LoadLevel.
		Stuff.lastlevel = "level05";
		Put<uiButtons_earn>();
		Frame();
		Touch("button_play.png");
		Assert.True(Peak("button_play.png", 0.1f) > 1.2f);
		Wait(0.3f);
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(1, Count("AudioSource.Play(uiButtons_earn)"));
		Tap("button_nothanks.png");
		Assert.Equal("LoadLevel", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("level01", "LoadLevel")]
	[InlineData("B_level04", "LoadLevel2")]
	[InlineData("survival01", "LoadSurvival")]
	[InlineData("B_level05", null)]
	public void EarnPicksTheLoaderOfTheLevel(string level, string scene)
	{
		// Story levels use LoadLevel, B_level04 uses LoadLevel2 and survival levels use
		// LoadSurvival. B_level05 loads no scene at all.
		Stuff.lastlevel = level;
		Put<uiButtons_earn>();
		Frame();
		Tap("button_nothanks.png");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	/// <summary>
	/// Takes a MonoBehaviour so all three back-menu scripts can share it, and sets their public
	/// backscreen and nextcreen fields by reflection. GetField returns null for a class without
	/// such a field, and the SetValue call then throws.
	/// </summary>
	private static void BackAndMainMenu(MonoBehaviour script)
	{
		script.GetType().GetField("backscreen").SetValue(script, "LevelSelect");
		script.GetType().GetField("nextcreen").SetValue(script, "Menu");
		Frame();
		Tap("button_back.png");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Tap("button_mainmenu.png");
		Assert.Equal("Menu", Application.loadedLevelName);
		// One sound per tap, reported under the script's GameObject name.
		Assert.Equal(2, Count("AudioSource.Play(" + script.gameObject.name + ")"));
	}
}
