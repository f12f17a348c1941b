/*
 * Tests for gamepad use of the menu buttons: pulsing focus, A, Select and B presses, D-pad and
 * stick focus moves, and the focus held on the menu button once the store is bought. Each test
 * starts with the pad marked connected and drives it through Press and stick values read on the
 * next frame.
 */
using UnityEngine;
using Xunit;

public class PadTests : SceneTest
{
	/// <summary>
	/// The base constructor has already reset and built the scene, so marking the pad connected
	/// here holds for every test.
	/// </summary>
	public PadTests()
	{
		Moga_Input.connected = true;
	}

	[Fact]
	public void BackPulsesAndGoesBackOnAOrSelectWithSoundAndOnBWithout()
	{
		Put<uiButtons_Back>();
		Frame();
		// One frame copies the pad's connection into MOGA_connected, and the next button then
		// pulses above 1.1 within 0.3 s.
		Assert.True(Stuff.MOGA_connected);
		Assert.True(Peak("button_next.png", 0.3f) > 1.1f);
		// B goes back without sound, while A and Select play it. All three presses load Menu.
		Press(pad.p1ButtonB);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0, Count("AudioSource.Play(uiButtons_Back)"));
		Press(pad.p1ButtonA);
		Press(pad.p1ButtonSelect);
		Assert.Equal(2, Count("AudioSource.Play(uiButtons_Back)"));
		Assert.Equal(3, Count("Application.LoadLevel(Menu)"));
		Assert.Equal(10, PlayerPrefs.GetInt("MOGA_first_play"));
	}

	[Fact]
	public void SelectLevelPulsesTheFocusedButton()
	{
		// A 1920 width gives the base scale 1.6. Selection 8 pulses the back button and 9 pulses
		// the main menu button, and the unfocused one stays at exactly 1.6.
		Screen.width = 1920;
		Put<uiButtons_BackMenu_selectlevel>();
		Frame();
		Stuff.loadlevels_MOGA_select = 8;
		Assert.True(Peak("button_back.png", 0.5f) > 1.7f);
		Assert.Equal(1.6f, Peak("button_mainmenu.png", 0.5f));
		Stuff.loadlevels_MOGA_select = 9;
		Assert.True(Peak("button_mainmenu.png", 0.5f) > 1.7f);
		Assert.Equal(1.6f, Peak("button_back.png", 0.5f));
		// Selection 3 focuses neither button, so after 0.5 s both rest at 1.6.
		Stuff.loadlevels_MOGA_select = 3;
		Wait(0.5f);
		Assert.Equal(1.6f, Peak("button_mainmenu.png", 0.5f));
		Assert.Equal(1.6f, Peak("button_back.png", 0.5f));
	}

	[Fact]
	public void NextGoesOnByPad()
	{
		Stuff.lastlevel = "level02";
		Put<uiButtons_Next_levelstats>();
		Frame();
		// B loads the post screen silently, and A loads it again with one sound.
		Press(pad.p1ButtonB);
		Assert.Equal("post_screen_level02", Application.loadedLevelName);
		Assert.Equal(0, Count("AudioSource.Play(uiButtons_Next_levelstats)"));
		Press(pad.p1ButtonA);
		Assert.Equal(1, Count("AudioSource.Play(uiButtons_Next_levelstats)"));
		Assert.Equal(2, Count("Application.LoadLevel(post_screen_level02)"));
	}

	[Fact]
	public void StoreMenuMovesTheFocusAndPressesIt()
	{
		uiButtons_Store_Menu menu = Put<uiButtons_Store_Menu>();
		Frame();
		// D-pad left moves the focus to 1, the store button, which A then opens. D-pad right moves
		// it back to 0, the menu button.
		Press(pad.p1ButtonDPadLeft);
		Assert.Equal(1, menu.button_select_moga);
		Press(pad.p1ButtonA);
		Assert.Equal("WeaponStore", Application.loadedLevelName);
		Press(pad.p1ButtonDPadRight);
		Assert.Equal(0, menu.button_select_moga);
		Press(pad.p1ButtonSelect);
		Assert.Equal("Menu", Application.loadedLevelName);
		// B also loads Menu, making two Menu loads. Five presses in all produce four sounds.
		Press(pad.p1ButtonB);
		Assert.Equal(2, Count("Application.LoadLevel(Menu)"));
		Assert.Equal(4, Count("AudioSource.Play(uiButtons_Store_Menu)"));
	}

	[Fact]
	public void StoreMenuKeepsTheFocusOnTheMenuButtonOnceTheStoreIsBought()
	{
		// Once the store is bought, neither the D-pad nor the stick moves the focus from 0, so A
		// loads Menu.
		Stuff.bonus_items[3] = "bought";
		Moga_Input.pro = true;
		uiButtons_Store_Menu menu = Put<uiButtons_Store_Menu>();
		Frame();
		Press(pad.p1ButtonDPadLeft);
		Moga_Input.sticks["Horizontal"] = -1f;
		Frame();
		Assert.Equal(0, menu.button_select_moga);
		Press(pad.p1ButtonA);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(true, 1)]
	[InlineData(false, 0)]
	public void StoreMenuSticksMoveTheFocusOnAPro(bool pro, int focus)
	{
		// A Horizontal stick at -1 moves the focus to 1 only on a pro pad. After the stick is
		// released, LookHorizontal at +1 brings the focus back to 0.
		Moga_Input.pro = pro;
		uiButtons_Store_Menu menu = Put<uiButtons_Store_Menu>();
		Frame();
		Moga_Input.sticks["Horizontal"] = -1f;
		Frame();
		Frame();
		Assert.Equal(focus, menu.button_select_moga);
		Moga_Input.sticks["Horizontal"] = 0f;
		Frame();
		Moga_Input.sticks["LookHorizontal"] = 1f;
		Frame();
		Assert.Equal(0, menu.button_select_moga);
	}
}
