/*
 * Checks the pitch screen. Each button press steps along a 16-entry table of labels and pitches,
 * and the last entry wraps back round. Saved slots are loaded and replayed on the pitch pads with
 * the same frame gaps as on the pad screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PitchTests : Play
{
	/// <summary>
	/// Step 10 plays at pitch 3. The next press wraps to step -5 at pitch 0.4, and the sixteenth
	/// press returns to step 0 at pitch 1.
	/// </summary>
	static readonly int[] Steps = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, -5, -4, -3, -2, -1, 0 };
	static readonly float[] Pitches = { 1.2f, 1.3f, 1.4f, 1.6f, 1.8f, 2f, 2.2f, 2.4f, 2.6f, 3f, 0.4f, 0.5f, 0.6f, 0.8f, 0.9f, 1f };

	[Theory]
	[InlineData("PitchController", "PitchText")]
	[InlineData("PitchTest", "PitchTestText")]
	public void J16_PitchStepsThroughTheTableAndWraps(string type, string label)
	{
		Start("Pitch");
		for (int i = 0; i < Steps.Length; i++)
		{
			string printed = Run(type + ".PitchBtn");
			Assert.Equal(Steps[i].ToString(), Get<Text>(label).text);
			Assert.Equal(Pitches[i], Get<AudioSource>(type).pitch);
			// Each press plays the sound once at its new pitch.
			Assert.Single(Sounds(printed));
		}
	}

	[Fact]
	public void J16_PitchBtn_1ChangesOnlyTheFirstStep()
	{
		Start("Pitch", "PitchController.PitchBtn_1");
		Assert.Equal("1", Get<Text>("PitchText").text);
		Assert.Equal(1.2f, Get<AudioSource>("PitchController").pitch);
		// A second press moves the label to 2, but the pitch stays at 1.2, even after AutoSetPitch
		// runs.
		Run("PitchController.PitchBtn_1", "PitchController.AutoSetPitch");
		Assert.Equal("2", Get<Text>("PitchText").text);
		Assert.Equal(1.2f, Get<AudioSource>("PitchController").pitch);
	}

	[Fact]
	public void J17_PitchPadsPlayAndReplayTheSavedSlots()
	{
		int[] pads = { 3, 19, 20, 21, 22, 23, 24, 1 };
		// Waits of i * 3 % 7 give gaps of 0, 3, 6, 2, 5, 1, 4 and 0 frames after the eight taps,
		// and the take is saved into slot 1.
		int[] taps = Frames(Start("DPM", new[] { "GameController.RecordClick" }.Concat(pads.SelectMany((n, i) => new[] { "PadsController.Pad" + n, "wait " + (i * 3 % 7) })).Concat(new[] { "PadsController.savedata" }).ToArray()));

		Restart();
		string replay = Start("Pitch", "Pitch_PadsController.getalldata 1", "wait 60");
		Assert.Equal(pads.Select(n => "PitchPad" + n + " plays pad" + n + " at pitch 1"), Sounds(replay));
		// A stored gap of n frames fires n + 1 frames after the step before, as on the pad screen.
		int[] frames = Frames(replay);
		Assert.Equal(taps.Skip(1).Select((f, i) => f - taps[i] + 1), frames.Skip(1).Select((f, i) => f - frames[i]));
		// Loading slot 1 and then playing all 24 pads leaves the loaded tune unchanged.
		string played = Run(Enumerable.Range(1, 24).Select(n => "Pitch_PadsController.Pad" + n).ToArray());
		Assert.Equal(Enumerable.Range(1, 24).Select(n => "PitchPad" + n + " plays pad" + n + " at pitch 1"), Sounds(played));

		Run("Pitch_PadsController.savedata");
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.AudioSave));
		// The save goes to slot 2 and holds the eight loaded pads, not the 24 just pressed.
		Assert.Equal(pads, PlayerPrefsX.GetIntArray("Save2"));
	}
}
