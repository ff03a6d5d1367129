/*
 * Drives the menu scene with typed commands and checks scene objects and the PlayerPrefs store. It
 * covers what the opening animations settle to, how the settings panel trades places with the
 * title and buttons, which lines the store, share and more-games buttons print, and how Play and
 * Home change the scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Heading around the vertical axis in degrees, from Atan2 of x and z: a position of (0, 0, 5)
	/// gives 0, and (5, 0, 0) gives 90.
	/// </summary>
	static double Orbit(string name)
	{
		Vector3 p = Position(name);
		return Math.Atan2(p.x, p.z) * 180 / Math.PI;
	}

	[Fact]
	public void J1_MenuOpens()
	{
		Start("Menu", "wait 50");
		Assert.Equal(1f, Scale("TablaMG").x);
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.isShare));
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.isRateme));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.ispagecount));

		double before = Orbit("Main Camera");
		bool blink = Find("TitleEffect").activeSelf;
		Run("wait 12");
		// TitleEffect flips its active state at least once within 12 frames.
		Assert.NotEqual(blink, Find("TitleEffect").activeSelf);
		Run("wait 48");
		// In 48 frames the camera turns about 10 degrees around the centre.
		Assert.InRange(Orbit("Main Camera") - before, 9.9, 10.1);
		Assert.True(Scale("TablaMG").x > 1f);

		Run("wait 110");
		Assert.Equal(485f, Position("Title").y);
		foreach (string button in new[] { "SettingBtn", "PlayBtn", "MoreGamesBtn" })
		{
			Assert.Equal(1f, Scale(button).x);
		}

		// The page count carries over Restart and rises from 1 to 2 on the second menu start.
		Restart();
		Start("Menu");
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.ispagecount));
	}

	[Fact]
	public void J2_SettingsPanelOpensAndCloses()
	{
		// The button clicks run only after 200 frames, once the opening animations have settled.
		Start("Menu", "wait 200", "MenuButtonEventHandler.SettingBtnClick", "wait 60");
		Assert.True(Find("SettingPanel").activeSelf);
		Assert.Equal(1f, Scale("SettingPanel").x);
		Assert.Equal(1f, Scale("CloseBtn").x);
		// While settings are open, the title sits at y 1000 and PlayBtn is scaled to 0.
		Assert.Equal(1000f, Position("Title").y);
		Assert.Equal(0f, Scale("PlayBtn").x);

		Run("MenuButtonEventHandler.CloseBtnClick_Setting", "wait 30");
		Assert.False(Find("SettingPanel").activeSelf);
		Assert.Equal(0f, Scale("SettingPanel").x);
		Assert.Equal(0f, Scale("RateBtn").x);
		Run("wait 200");
		Assert.Equal(485f, Position("Title").y);
		Assert.Equal(1f, Scale("PlayBtn").x);
	}

	[Fact]
	public void J3_RateAndTablaOpenTheStore()
	{
		string printed = Start("Menu", "MenuButtonEventHandler.RateBtnClick", "MenuButtonEventHandler.Tabla_MG");
		// Splitting on the store address gives one more piece than there are matches, so 2 means
		// both buttons opened the store page.
		Assert.Equal(2, printed.Split("OpenURL https://play.google.com/store/apps/details?id=").Length - 1);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.isRateme));
	}

	[Fact]
	public void J4_ShareAndMoreGamesReachTheirStandIns()
	{
		string menu = Start("Menu", "MenuButtonEventHandler.ShareBtnClick_Setting", "MenuButtonEventHandler.MgBtnClick");
		string pads = Start("DPM", "GameController.ShareClick", "GameController.MoreGamesClick");
		foreach (string printed in new[] { menu, pads })
		{
			Assert.Contains("FBMainMenu: sharing is not available here", printed);
			Assert.Contains("gameConfigs: no more-games page is shown here", printed);
		}
	}

	[Fact]
	public void J5_PlayShowsTheLoadingScreenThenThePads()
	{
		Start("Menu", "MenuButtonEventHandler.PlayBtnClick", "wait 100");
		Assert.Equal("Loading", Engine.scene);
		// The label still reads "0 %" 100 frames after the click, and it changes within the next
		// 25 frames.
		Assert.Equal("0 %", Get<Text>("Loading").text);
		Run("wait 25");
		Assert.NotEqual("0 %", Get<Text>("Loading").text);
		Run("wait 30");
		Assert.Equal("DPM", Engine.scene);
	}

	[Fact]
	public void J14_HomeLoadsTheMenu()
	{
		Start("DPM", "GameController.HomeClick");
		Assert.Equal("Menu", Engine.scene);
	}
}
