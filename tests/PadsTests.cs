/*
 * Drives the pad screen. It records taps, replays them, saves them into ten rotating slots and
 * replays them from the saved-songs panel. It also checks how pop-ups, bank switching and camera
 * dragging move scene objects. A recording starts with RecordClick, and PlayClicked both replays
 * it and fills song slot 1. Without a take, PlayClicked blocks the pads until OK is pressed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PadsTests : Play
{
	/// <summary>
	/// Records three taps with waits of 10 and 20 between them; several tests replay this take.
	/// </summary>
	static readonly string[] Take = { "GameController.RecordClick", "PadsController.Pad3", "wait 10", "PadsController.Pad5", "wait 20", "PadsController.Pad20" };

	static bool Interactable(string name)
	{
		return Get<Button>(name).interactable;
	}

	static bool UI()
	{
		return Get<Canvas>("UI").enabled;
	}

	[Fact]
	public void J6_EachPadPlaysItsClip()
	{
		string printed = Start("DPM", Enumerable.Range(1, 24).Select(n => "PadsController.Pad" + n).ToArray());
		string[] sources = Enumerable.Range(1, 22).Select(n => "Pad" + n).Concat(new[] { "GreenButton", "OrangeButton" }).ToArray();
		Assert.Equal(sources.Select((s, i) => s + " plays pad" + (i + 1) + " at pitch 1"), Sounds(printed));
		Assert.Equal(24, printed.Split("(LEVELCOMPLETE_page)").Length - 1);

		Assert.Equal(new[] { "GreenButton plays pad23 at pitch 1", "OrangeButton plays pad24 at pitch 1" }, Sounds(Run("press GreenButton", "press OrangeButton")));
		// With nothing recorded, PlayClicked blocks the pads. After that, GreenButton and Pad1
		// stay silent and OrangeButton still plays.
		Run("GameController.PlayClicked");
		Assert.Equal(new[] { "OrangeButton plays pad24 at pitch 1" }, Sounds(Run("press GreenButton", "press OrangeButton", "PadsController.Pad1")));
	}

	[Fact]
	public void J7_RecordThenPlayBack()
	{
		string recorded = Start("DPM", Take);
		Assert.False(Interactable("RecordBtn"));
		// While recording, taps print no ad page line and the record button stays disabled.
		Assert.DoesNotContain("(LEVELCOMPLETE_page)", recorded);

		Run("GameController.PlayClicked");
		// During replay the UI canvas is off, All_Set is shown and MenuCamera drives the camera.
		Assert.False(UI());
		Assert.True(Find("All_Set").activeSelf);
		Assert.True(Get<MenuCamera>("Main Camera").enabled);
		string replay = Run("wait 96");
		// Within 96 frames the replayed take has been saved into slot 1.
		Assert.Equal("1) Saved Song_1", Get<Text>("SongText1").text);
		Assert.Equal(2.27f, Position("Main Camera").x, 0.3f);
		replay += Run("wait 44");
		Assert.Equal(-279f, Position("SkipBtn").x);
		replay += Run("wait 150");
		// After 290 frames the three taps have sounded in order, and the UI, the buttons and the
		// camera distance of 45 have come back.
		Assert.Equal(new[] { "Pad3 plays pad3 at pitch 1", "Pad5 plays pad5 at pitch 1", "Pad20 plays pad20 at pitch 1" }, Sounds(replay));
		Assert.True(UI());
		Assert.False(Find("All_Set").activeSelf);
		Assert.False(Get<MenuCamera>("Main Camera").enabled);
		Assert.Equal(-45f, Position("Main Camera").z, 0.01f);
		Assert.True(Interactable("PlayBtn"));
		Assert.True(Interactable("RecordBtn"));
	}

	[Fact]
	public void J7_ReplayKeepsTheFrameGapsAndStopsAtTheLastStep()
	{
		int[] taps = Frames(Start("DPM", Take));
		int[] replay = Frames(Run("GameController.PlayClicked", "wait 400"));
		// A stored gap of n frames fires n + 1 frames after the step before.
		Assert.Equal(new[] { taps[1] - taps[0] + 1, taps[2] - taps[1] + 1 }, new[] { replay[1] - replay[0], replay[2] - replay[1] });
		// Replay does not loop, so no sound plays after the last step.
		Assert.Empty(Sounds(Run("wait 300")));
	}

	[Fact]
	public void J7_SavesRotateThroughTenSlots()
	{
		// Ten saves fill slots 1 to 10. The eleventh save wraps to slot 1 and stores the new
		// take's pad numbers, here just pad 2, under "Save1".
		Start("DPM", new[] { "GameController.RecordClick", "PadsController.Pad1" }.Concat(Enumerable.Repeat("PadsController.savedata", 10)).ToArray());
		Assert.Equal("10) Saved Song_10", Get<Text>("SongText10").text);
		Run("GameController.RecordClick", "PadsController.Pad2", "PadsController.savedata");
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.AudioSave));
		Assert.Equal(new[] { 2 }, PlayerPrefsX.GetIntArray("Save1"));
	}

	[Fact]
	public void J8_PlayBeforeRecordingAsksForARecording()
	{
		Start("DPM", "GameController.PlayClicked", "wait 30");
		// The prompt image grows at once, but OkBtn appears only after more than 30 frames. Until
		// then pad taps make no sound.
		Assert.Equal("You Need to record something \n before you can play ", Get<Text>("RecordFirstText").text);
		Assert.Equal(1f, Scale("RecordFirstImg").x);
		Assert.False(Find("OkBtn").activeSelf);
		Assert.Empty(Sounds(Run("PadsController.Pad1", "wait 30")));
		Assert.True(Find("OkBtn").activeSelf);

		Run("GameController.OkButtonClick", "wait 10");
		Assert.Equal(0f, Scale("RecordFirstImg").x);
		Assert.False(Find("OkBtn").activeSelf);
		Assert.Single(Sounds(Run("PadsController.Pad1")));
	}

	[Fact]
	public void J8_AFinishedReplayNeedsANewRecording()
	{
		Start("DPM", Take);
		// A finished replay uses up the take: pressing Play again brings back the prompt. Only the
		// one slot was saved.
		Run("GameController.PlayClicked", "wait 300", "GameController.PlayClicked", "wait 10");
		Assert.Equal(1f, Scale("RecordFirstImg").x);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.AudioSave));
	}

	[Fact]
	public void J9_SkipStopsTheReplay()
	{
		// The 100-frame gaps keep the replay going past frame 120, when Skip is pressed.
		Start("DPM", "GameController.RecordClick", "wait 100", "PadsController.Pad1", "wait 100", "PadsController.Pad2", "GameController.PlayClicked", "wait 120");
		Run("PadsController.SkipBtnClick");
		Assert.True(UI());
		Assert.False(Find("All_Set").activeSelf);
		Assert.False(Get<MenuCamera>("Main Camera").enabled);
		// After Skip, nothing more plays for 400 frames.
		Assert.Empty(Sounds(Run("wait 400")));
	}

	[Fact]
	public void J10_PadBanksSwitch()
	{
		Start("DPM", "GameController.PadsBtn", "wait 30");
		// Each PadsBtn press slides the pad bank between x 0 and x -732 and toggles the label
		// between A and B. The press does nothing while the saved-sounds panel is open.
		Assert.Equal(-732f, Position("Pads").x);
		Assert.Equal("B", Get<Text>("PadsText").text);
		Run("GameController.PadsBtn", "wait 30");
		Assert.Equal(0f, Position("Pads").x);
		Assert.Equal("A", Get<Text>("PadsText").text);
		Run("GameController.SavedSoundsBtnClicked", "GameController.PadsBtn", "wait 30");
		Assert.Equal(0f, Position("Pads").x);
		Assert.Equal("A", Get<Text>("PadsText").text);
	}

	[Theory]
	[InlineData("GameController.OptionButtonClick", "GameController.OptionCloseBtnClick", "OptionHolder_UI", "HomeBtn")]
	[InlineData("GameController.SoundSelectionClicked", "GameController.SongSelectionCloseBtnClick", "SongSelectionHolder_UI", "SongSelCloseBtn")]
	public void J11_PopupsComeInAndGoOut(string open, string close, string panel, string button)
	{
		Start("DPM", open, "wait 30");
		Assert.Equal(1f, Scale(panel).x);
		Assert.Equal(1f, Scale(button).x);
		Run(close, "wait 30");
		Assert.Equal(0f, Scale(panel).x);
		Assert.Equal(0f, Scale(button).x);
	}

	[Fact]
	public void J11_SavedSoundsBlockThePadsWhileOpen()
	{
		Start("DPM", "GameController.RecordClick", "PadsController.Pad1", "PadsController.savedata", "GameController.SavedSoundsBtnClicked", "wait 30");
		Assert.Equal(1f, Scale("SavedSoundHolder_UI").x);
		Assert.Equal(1f, Scale("SavedSongsCloseBtn").x);
		// While the saved-songs panel is open, pad taps and FirstSong make no sound, and FirstSong
		// hides Play1_.
		Assert.Empty(Sounds(Run("PadsController.Pad1", "SavedSoundsHolder.FirstSong")));
		Assert.False(Find("Play1_").activeSelf);

		Run("GameController.SavedSongsCloseBtnClick", "wait 30");
		Assert.Equal(0f, Scale("SavedSoundHolder_UI").x);
		// Closing the panel shows Play1_ again and unblocks the pads.
		Assert.True(Find("Play1_").activeSelf);
		Assert.Single(Sounds(Run("PadsController.Pad1")));
	}

	[Fact]
	public void J12_SavedSlotsReplayAndEmptyOnesSaySo()
	{
		Start("DPM", "GameController.RecordClick", "PadsController.Pad2", "wait 5", "PadsController.Pad3", "PadsController.savedata", "GameController.SavedSoundsBtnClicked");
		// FirstSong followed by getalldata 1 replays slot 1. Play1_ stays hidden while it plays.
		string replay = Run("SavedSoundsHolder.FirstSong", "PadsController.getalldata 1", "wait 30");
		Assert.False(Find("Play1_").activeSelf);
		Assert.Equal(new[] { "Pad2 plays pad2 at pitch 1", "Pad3 plays pad3 at pitch 1" }, Sounds(replay));

		Run("SavedSoundsHolder.SecondSong", "wait 10");
		// Slot 2 is empty, so SecondSong shows EmptyImg for less than 70 frames and leaves Play2_
		// visible.
		Assert.Equal(1f, Scale("EmptyImg").x);
		Assert.True(Find("Play2_").activeSelf);
		Run("wait 60");
		Assert.Equal(0f, Scale("EmptyImg").x);

		// Pause1 two frames into a replay shows Play1_ again and silences the rest of the replay.
		Run("SavedSoundsHolder.FirstSong", "PadsController.getalldata 1", "wait 2", "SavedSoundsHolder.Pause1");
		Assert.True(Find("Play1_").activeSelf);
		Assert.Empty(Sounds(Run("wait 30")));
	}

	[Fact]
	public void J13_SavedSongsAreKept()
	{
		// The slot survives leaving for the menu and coming back. After Restart it is still read
		// back from the PlayerPrefs store.
		Start("DPM", "GameController.RecordClick", "PadsController.Pad4", "GameController.PlayClicked", "wait 200", "GameController.HomeClick", "MenuButtonEventHandler.PlayBtnClick", "wait 200");
		Assert.Equal("DPM", Engine.scene);
		Assert.Equal("1) Saved Song_1", Get<Text>("SongText1").text);

		Restart();
		Start("DPM", "SavedSoundsHolder.FirstSong");
		Assert.Equal("1) Saved Song_1", Get<Text>("SongText1").text);
		Assert.False(Find("Play1_").activeSelf);
		Assert.Equal(new[] { "Pad4 plays pad4 at pitch 1" }, Sounds(Run("PadsController.getalldata 1", "wait 10")));
	}

	[Fact]
	public void J15_DragTurnsAndTiltsTheCamera()
	{
		Start("DPM", "GameController.RecordClick", "wait 600", "PadsController.Pad1", "PadsController.Pad2", "GameController.PlayClicked", "wait 100");
		Vector3 start = Position("Main Camera");
		Run("mouse 600 300", "mouse 630 300", "wait 30");
		Vector3 turned = Position("Main Camera");
		// Angle of the camera around the centre in radians, measured from its -z side. A 30-pixel
		// drag to the right turns it by between -0.3 and -0.4.
		Assert.InRange(System.Math.Atan2(turned.x, -turned.z) - System.Math.Atan2(start.x, -start.z), -0.4, -0.3);
		Run("release", "wait 30");
		// After release, the camera keeps moving the same way: x drops by more than 0.5 in 30
		// frames.
		Assert.True(Position("Main Camera").x < turned.x - 0.5f);

		// Twenty frames of dragging down, then up: the tilt stops near 20 and near 5 degrees.
		Run(Enumerable.Range(1, 20).Select(i => "mouse 600 " + (400 - 10 * i)).ToArray());
		Assert.InRange(Find("Main Camera").transform.localEulerAngles.x, 20f, 24f);
		Run(Enumerable.Range(1, 20).Select(i => "mouse 600 " + (200 + 10 * i)).ToArray());
		Assert.InRange(Find("Main Camera").transform.localEulerAngles.x, 1.5f, 5f);

		Run("release", "wait 30", "MenuCamera.SetCameraDistance");
		// SetCameraDistance puts the camera at height 10 and z -8.
		Assert.Equal(10f, Position("Main Camera").y, 0.01f);
		Assert.Equal(-8f, Position("Main Camera").z, 0.1f);
	}

	[Fact]
	public void J18_EachTuneIsStoredOnce()
	{
		Start("DPM", "GlobalData.StoreMusic 3 40");
		Assert.Equal(40, GlobalData.MyMusicRecord[3]);
		// A second StoreMusic call at index 3 prints an ArgumentException error line.
		Assert.Contains("Error: ArgumentException", Run("GlobalData.StoreMusic 3 41"));
	}
}
