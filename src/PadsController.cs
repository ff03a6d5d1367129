/*
 * Turns 24 on-screen pads into a drum kit that can record, save and replay sequences. Each pad
 * method plays its clip and, while recording, appends the pad number to adclip and the frames
 * waited since the previous hit to the parallel list adclipdelay, while Update counts those
 * frames. savedata writes both lists to one of ten PlayerPrefs slots in rotation, and getalldata
 * loads a slot back and starts playback. Playback is a loop: lessdelay arms a countdown, delaydec
 * runs it down each frame, and Playaudio sounds the entry and schedules the next lessdelay. The
 * static mee holds the instance set in Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class PadsController : MonoBehaviour {

	/// <summary>
	/// Pad number (1 to 24) of the most recent hit while recording; pad N always uses array index N
	/// - 1.
	/// </summary>
	public int presentClipNum;
	/// <summary>
	/// delayValue is shared: it counts frames up while recording and counts down the wait before
	/// the next note during playback.
	/// </summary>
	public int audioValue, delayValue;
	/// <summary>
	/// Index into adclip and adclipdelay of the next entry to play; Playaudio advances it by one
	/// per note.
	/// </summary>
	public int playValue;
	/// <summary>
	/// iRecord makes Update count frames and makes pad hits record; iPlay makes delaydec run the
	/// playback countdown.
	/// </summary>
	public bool  iRecord, iPlay;
	public bool isaved;
	public GameObject recordBtn;
	/// <summary>
	/// Slot (1 to 10) chosen by the last savedata call, mirrored in PlayerPrefs under
	/// GameEnums.AudioSave.
	/// </summary>
	public static int unitIndex;
	/// <summary>
	/// Gate checked by every pad method: when false, hits neither sound nor record.
	/// </summary>
	public bool clickOnDrums;
	/// <summary>
	/// adclip holds pad numbers and adclipdelay the frame gap before each; they must stay the same
	/// length, entry i of one matching entry i of the other.
	/// </summary>
	public List<int> adclip =new List<int>();
	public List<int> adclipdelay=new List<int>();
	/// <summary>
	/// Pad N plays soundsToPlay[N-1] through myAudiosource[N-1], so both arrays need at least 24
	/// entries for every pad to work.
	/// </summary>
	public AudioClip[] soundsToPlay;
	public AudioSource[] myAudiosource;
	public float[] volumeForSounds = {1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f};
	/// <summary>
	/// Each saveValueN is set to 1 when slot N is written and stored as the SongKey_N flag that
	/// Start reads back.
	/// </summary>
	public int saveValue1;
	public int saveValue2;
	public int saveValue3;
	public int saveValue4;
	public int saveValue5;
	public int saveValue6;
	public int saveValue7;
	public int saveValue8;
	public int saveValue9;
	public int saveValue10;

	/// <summary>
	/// Labels for the ten save slots; slot N uses songText[N-1], so ten entries are needed.
	/// </summary>
	public Text[] songText;
	/// <summary>
	/// Slot number last passed to getalldata.
	/// </summary>
	public static int playIndex;

	/// <summary>
	/// Labels only the slots whose SongKey_N flag is 1; the others keep their text from the scene.
	/// Other scripts can reach this instance through mee only after this runs.
	/// </summary>
	private void Start () {
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.INGAME_page, 1);

		}
		clickOnDrums = true;
		mee = this;
		iRecord = false;
		isaved = false;
		Input.multiTouchEnabled = true;
		if (PlayerPrefs.GetInt("SongKey_1") ==1){
			songText [0].text = "1) Saved Song_1";
				}
		if (PlayerPrefs.GetInt("SongKey_2") ==1){
			songText [1].text = "2) Saved Song_2";
				}
		if (PlayerPrefs.GetInt("SongKey_3") ==1){
			songText [2].text = "3) Saved Song_3";
				}
		if (PlayerPrefs.GetInt("SongKey_4") ==1){
			songText [3].text = "4) Saved Song_4";
				}
		if (PlayerPrefs.GetInt("SongKey_5") ==1){
			songText [4].text = "5) Saved Song_5";

		}
		if (PlayerPrefs.GetInt("SongKey_6") ==1){
			songText [5].text = "6) Saved Song_6";
				}
		if (PlayerPrefs.GetInt("SongKey_7") ==1){
			songText [6].text = "7) Saved Song_7";
				}
		if (PlayerPrefs.GetInt("SongKey_8") ==1){
			songText [7].text = "8) Saved Song_8";
				}
		if (PlayerPrefs.GetInt("SongKey_9") ==1){
			songText [8].text = "9) Saved Song_9";
				}
		if (PlayerPrefs.GetInt("SongKey_10") ==1){
			songText [9].text = "10) Saved Song_10";

				}


		clickOnDrums = true;
		iRecord = false;
		isaved = false;
	}

	private void OnMouseDown() {
	}

	/// <summary>
	/// The playback countdown runs before the recording increment. Delays are counted in frames,
	/// not seconds, so the same recording replays faster or slower if the frame rate changes.
	/// During playback lessdelay has cleared iRecord, so delayValue is never counted up and down in
	/// the same frame.
	/// </summary>
	private void Update () {
		delaydec ();

		if (iRecord) {
			delayValue++;


		}
	}

	/// <summary>
	/// Instance registered in Start; null until then.
	/// </summary>
	public static PadsController mee=null;

	/// <summary>
	/// Pad1 to Pad24 differ only in the pad number. Example: while recording, Pad3 hit 30 frames
	/// after the last hit appends 3 to adclip and 30 to adclipdelay, then restarts the count from
	/// 0; while not recording it plays the clip and calls CallAd instead.
	/// </summary>
	public void Pad1(){
		if (clickOnDrums) {
			myAudiosource [0].clip = soundsToPlay [0];
			myAudiosource [0].Play ();
			if (iRecord) {
				presentClipNum = 1;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				// Reset so the next hit stores only the gap since this one.
				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad2(){
		if (clickOnDrums) {
			myAudiosource [1].clip = soundsToPlay [1];
			myAudiosource [1].Play ();
			if (iRecord) {
				presentClipNum = 2;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad3(){
		if (clickOnDrums) {
			myAudiosource [2].clip = soundsToPlay [2];
			myAudiosource [2].Play ();
			if (iRecord) {
				presentClipNum = 3;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad4(){
		if (clickOnDrums) {
			myAudiosource [3].clip = soundsToPlay [3];
			myAudiosource [3].Play ();
			if (iRecord) {
				presentClipNum = 4;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad5(){
		if (clickOnDrums) {
			myAudiosource [4].clip = soundsToPlay [4];
			myAudiosource [4].Play ();
			if (iRecord) {
				presentClipNum = 5;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad6(){
		if (clickOnDrums) {
			myAudiosource [5].clip = soundsToPlay [5];
			myAudiosource [5].Play ();
			if (iRecord) {
				presentClipNum = 6;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad7(){
		if (clickOnDrums) {
			myAudiosource [6].clip = soundsToPlay [6];
			myAudiosource [6].Play ();
			if (iRecord) {
				presentClipNum = 7;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad8(){
		if (clickOnDrums) {
			myAudiosource [7].clip = soundsToPlay [7];
			myAudiosource [7].Play ();
			if (iRecord) {
				presentClipNum = 8;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad9(){
		if (clickOnDrums) {
			myAudiosource [8].clip = soundsToPlay [8];
			myAudiosource [8].Play ();
			if (iRecord) {
				presentClipNum = 9;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad10(){
		if (clickOnDrums) {
			myAudiosource [9].clip = soundsToPlay [9];
			myAudiosource [9].Play ();
			if (iRecord) {
				presentClipNum = 10;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad11(){
		if (clickOnDrums) {
			myAudiosource [10].clip = soundsToPlay [10];
			myAudiosource [10].Play ();
			if (iRecord) {
				presentClipNum = 11;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad12(){
		if (clickOnDrums) {
			myAudiosource [11].clip = soundsToPlay [11];
			myAudiosource [11].Play ();
			if (iRecord) {
				presentClipNum = 12;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad13(){
		if (clickOnDrums) {
			myAudiosource [12].clip = soundsToPlay [12];
			myAudiosource [12].Play ();
			if (iRecord) {
				presentClipNum = 13;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad14(){
		if (clickOnDrums) {
			myAudiosource [13].clip = soundsToPlay [13];
			myAudiosource [13].Play ();
			if (iRecord) {
				presentClipNum = 14;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad15(){
		if (clickOnDrums) {
			myAudiosource [14].clip = soundsToPlay [14];
			myAudiosource [14].Play ();
			if (iRecord) {
				presentClipNum = 15;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad16(){
		if (clickOnDrums) {
			myAudiosource [15].clip = soundsToPlay [15];
			myAudiosource [15].Play ();
			if (iRecord) {
				presentClipNum = 16;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad17(){
		if (clickOnDrums) {
			myAudiosource [16].clip = soundsToPlay [16];
			myAudiosource [16].Play ();
			if (iRecord) {
				presentClipNum = 17;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad18(){
		if (clickOnDrums) {
			myAudiosource [17].clip = soundsToPlay [17];
			myAudiosource [17].Play ();
			if (iRecord) {
				presentClipNum = 18;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad19(){
		if (clickOnDrums) {
			myAudiosource [18].clip = soundsToPlay [18];
			myAudiosource [18].Play ();
			if (iRecord) {
				presentClipNum = 19;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad20(){
		if (clickOnDrums) {
			myAudiosource [19].clip = soundsToPlay [19];
			myAudiosource [19].Play ();
			if (iRecord) {
				presentClipNum = 20;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad21(){
		if (clickOnDrums) {
			myAudiosource [20].clip = soundsToPlay [20];
			myAudiosource [20].Play ();
			if (iRecord) {
				presentClipNum = 21;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad22(){
		if (clickOnDrums) {
			myAudiosource [21].clip = soundsToPlay [21];
			myAudiosource [21].Play ();
			if (iRecord) {
				presentClipNum = 22;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad23(){
		if (clickOnDrums) {
			myAudiosource [22].clip = soundsToPlay [22];
			myAudiosource [22].Play ();
			if (iRecord) {
				presentClipNum = 23;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}
	public void Pad24(){
		if (clickOnDrums) {
			myAudiosource [23].clip = soundsToPlay [23];
			myAudiosource [23].Play ();
			if (iRecord) {
				presentClipNum = 24;
				adclip.Add (presentClipNum);
				adclipdelay.Add (delayValue);

				delayValue = 0;
			} else {
				CallAd ();
			}
		}
	}

	/// <summary>
	/// Runs the LEVELCOMPLETE_page action on gameConfigs.mee after each hit made while not
	/// recording; does nothing if that instance is missing.
	/// </summary>
	private void CallAd(){
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page, 1);
		}
	}



	/// <summary>
	/// Slots rotate from 1 to 10: the stored counter is read (0 if absent), advanced, and wrapped
	/// after 10, so the eleventh save overwrites slot 1. Example: counter 4 gives slot 5, counter
	/// 10 gives slot 1.
	/// </summary>
	public void savedata(){
		// PlayerPrefsX stores arrays, so both lists are copied into new arrays first.
		int[] adclipArr = new int[adclip.Count];
		for (int index = 0; index < adclip.Count; index++) {
			adclipArr [index] = adclip [index];
		}

		int[] adclipArrdelay = new int[adclipdelay.Count];
		for (int index = 0; index < adclipdelay.Count; index++) {
			adclipArrdelay [index] = adclipdelay [index];
		}

		unitIndex=PlayerPrefs.GetInt(GameEnums.AudioSave,0);


		if (unitIndex == 10) {

			//save to the key save1 and save value1

			unitIndex = 1;
		} else {
			unitIndex++;
		}

		// Stores the new counter so the next call picks the following slot.
		PlayerPrefs.SetInt(GameEnums.AudioSave,unitIndex);



		PlayerPrefsX.SetIntArray ("Save" +unitIndex, adclipArr);
		PlayerPrefsX.SetIntArray ("Savedelay" + unitIndex, adclipArrdelay);
		// The lists are emptied so the next recording starts fresh; the saved data lives in the
		// arrays built above.
		adclipdelay.Clear ();
		adclip.Clear ();



		// Marks the slot as used through SongKey_N and relabels its entry. PlayerPrefs.Save runs
		// only inside these branches; for a counter stored by this method unitIndex lies in 1 to
		// 10, so one branch matches.
		if (unitIndex == 1) {
			saveValue1 = 1;
			songText [0].text = "1) Saved Song_1";
			PlayerPrefs.SetInt ("SongKey_1", saveValue1);
			PlayerPrefs.Save (); 
		} else if (unitIndex == 2) {
			saveValue2 = 1;
			songText [1].text = "2) Saved Song_2";
			PlayerPrefs.SetInt ("SongKey_2", saveValue2);
			PlayerPrefs.Save ();
		} else if (unitIndex == 3) {
			saveValue3 = 1;
			songText [2].text = "3) Saved Song_3";
			PlayerPrefs.SetInt ("SongKey_3", saveValue3);
			PlayerPrefs.Save ();
		} else if (unitIndex == 4) {
			saveValue4 = 1;
			songText [3].text = "4) Saved Song_4";
			PlayerPrefs.SetInt ("SongKey_4", saveValue4);
			PlayerPrefs.Save ();
		} else if (unitIndex == 5) {
			saveValue5 = 1;
			songText [4].text = "5) Saved Song_5";
			PlayerPrefs.SetInt ("SongKey_5", saveValue5);
			PlayerPrefs.Save ();
		} else if (unitIndex == 6) {
			saveValue6 = 1;
			songText [5].text = "6) Saved Song_6";
			PlayerPrefs.SetInt ("SongKey_6", saveValue6);
			PlayerPrefs.Save ();
		} else if (unitIndex == 7) {
			saveValue7 = 1;
			songText [6].text = "7) Saved Song_7";
			PlayerPrefs.SetInt ("SongKey_7", saveValue7);
			PlayerPrefs.Save ();
		} else if (unitIndex == 8) {
			saveValue8 = 1;
			songText [7].text = "8) Saved Song_8";
			PlayerPrefs.SetInt ("SongKey_8", saveValue8);
			PlayerPrefs.Save ();
		} else if (unitIndex == 9) {
			saveValue9 = 1;
			songText [8].text = "9) Saved Song_9";
			PlayerPrefs.SetInt ("SongKey_9", saveValue9);
			PlayerPrefs.Save ();
		} else if (unitIndex == 10) {
			saveValue10 = 1;
			songText [9].text = "10) Saved Song_10";
			PlayerPrefs.SetInt ("SongKey_10", saveValue10);
			PlayerPrefs.Save ();
		} 

	}


	/// <summary>
	/// Loads the slot into fresh lists and starts playback from entry 0. Example: adclip {3, 1}
	/// with adclipdelay {40, 12} sounds pad 3 about 41 frames after the load and pad 1 about 13
	/// frames after that. If the loaded lists are empty, lessdelay finds no entry and nothing
	/// plays.
	/// </summary>
	public void getalldata(int index){
		playIndex = index;
		int[] adclipArr = PlayerPrefsX.GetIntArray ("Save" +playIndex);
		adclip = new List<int> ();
		for (int i = 0; i < adclipArr.Length; i++) {
			adclip.Add (adclipArr [i]);

		}

		int[] adclipArrdelay = PlayerPrefsX.GetIntArray ("Savedelay" +playIndex);
		adclipdelay = new List<int> ();
		for (int i = 0; i < adclipArrdelay.Length; i++) {
			adclipdelay.Add (adclipArrdelay [i]);


		}

		playValue = 0;

		lessdelay ();
	}
	/// <summary>
	/// Arms the wait for the entry at playValue: delayValue takes its stored gap and iPlay is
	/// turned on for delaydec to count down. Clearing iRecord keeps recording from growing
	/// delayValue meanwhile. When playValue is past the end, nothing is armed and playback stops.
	/// </summary>
	public void lessdelay(){
		iRecord = false;
		for (int i = 0; i < adclipdelay.Count; i++) {
			if (i == playValue) {
				iPlay = true;
				delayValue = adclipdelay [i];
			}
			// Example: with 3 entries and playValue 2, Count equals playValue + 1, so this is the
			// last entry. iPlay was already set above, so that last note still plays after
			// SkipCamera.
			if (i == playValue && adclipdelay.Count == playValue+1) {
				SkipCamera ();
				return;


			}
		}
	}
	/// <summary>
	/// Reached when the last recorded entry is armed and from SkipBtnClick. It needs an object
	/// named Main Camera with a MenuCamera component and live GameController.mee and
	/// ThemeSelection.mee instances, otherwise the lookups throw.
	/// </summary>
	public void SkipCamera(){
		GameObject.Find ("Main Camera").GetComponent<MenuCamera> ().enabled = false;
		GameController.mee.SkipBtnGoBack ();
		GameController.mee.playBtn.GetComponent<Button> ().interactable = true;
		ThemeSelection.mee.PadPosition();

	}
	/// <summary>
	/// One frame of the playback countdown. Example: delayValue 3 is decremented on three frames
	/// and the note plays on the fourth, so a gap of N plays N + 1 frames after it is armed.
	/// </summary>
	private void delaydec(){
		if (iPlay) {
			if (delayValue > 0) {
				delayValue = delayValue - 1;
			} else {
				// iPlay is cleared before Playaudio so the same note is not fired again; lessdelay
				// turns it back on for the next entry.
				iPlay = false;
				Playaudio ();
			}
		}
	}
	/// <summary>
	/// Plays the entry at playValue, whose pad number N selects myAudiosource[N-1] and
	/// soundsToPlay[N-1], then advances playValue. A pad number outside 1 to 24 plays nothing and
	/// schedules no lessdelay, so playback stops there.
	/// </summary>
	public void Playaudio(){
		for (int i = 0; i < adclip.Count; i++) {
			if (i == playValue) {
				if (adclip [i] == 1) {
					myAudiosource [0].clip = soundsToPlay [0];
					myAudiosource [0].Play ();
					// Invoke does not call lessdelay synchronously, so by the time it runs
					// playValue has already been advanced below and it arms the next entry.
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 2) {
					myAudiosource [1].clip = soundsToPlay [1];
					myAudiosource [1].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 3) {
					myAudiosource [2].clip = soundsToPlay [2];
					myAudiosource [2].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 4) {
					myAudiosource [3].clip = soundsToPlay [3];
					myAudiosource [3].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 5) {
					myAudiosource [4].clip = soundsToPlay [4];
					myAudiosource [4].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 6) {
					myAudiosource [5].clip = soundsToPlay [5];
					myAudiosource [5].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 7) {
					myAudiosource [6].clip = soundsToPlay [6];
					myAudiosource [6].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 8) {
					myAudiosource [7].clip = soundsToPlay [7];
					myAudiosource [7].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 9) {
					myAudiosource [8].clip = soundsToPlay [8];
					myAudiosource [8].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 10) {
					myAudiosource [9].clip = soundsToPlay [9];
					myAudiosource [9].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 11) {
					myAudiosource [10].clip = soundsToPlay [10];
					myAudiosource [10].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 12) {
					myAudiosource [11].clip = soundsToPlay [11];
					myAudiosource [11].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 13) {
					myAudiosource [12].clip = soundsToPlay [12];
					myAudiosource [12].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 14) {
					myAudiosource [13].clip = soundsToPlay [13];
					myAudiosource [13].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 15) {
					myAudiosource [14].clip = soundsToPlay [14];
					myAudiosource [14].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 16) {
					myAudiosource [15].clip = soundsToPlay [15];
					myAudiosource [15].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 17) {
					myAudiosource [16].clip = soundsToPlay [16];
					myAudiosource [16].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 18) {
					myAudiosource [17].clip = soundsToPlay [17];
					myAudiosource [17].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 19) {
					myAudiosource [18].clip = soundsToPlay [18];
					myAudiosource [18].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 20) {
					myAudiosource [19].clip = soundsToPlay [19];
					myAudiosource [19].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 21) {
					myAudiosource [20].clip = soundsToPlay [20];
					myAudiosource [20].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 22) {
					myAudiosource [21].clip = soundsToPlay [21];
					myAudiosource [21].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 23) {
					myAudiosource [22].clip = soundsToPlay [22];
					myAudiosource [22].Play ();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 24) {
					myAudiosource [23].clip = soundsToPlay [23];
					myAudiosource [23].Play ();
					Invoke ("lessdelay", 0f);
				}
				// Advance to the next entry; break ends the loop because each call plays exactly
				// one entry.
				playValue = playValue + 1;
				break;
			}
		}
	}

	/// <summary>
	/// Leaves playback at once. Clearing iPlay stops delaydec from firing any pending step, and
	/// cancelling a pending lessdelay keeps it from arming the next one.
	/// </summary>
	public void SkipBtnClick()
	{
		SkipCamera ();
		iPlay = false;
		CancelInvoke ("lessdelay");
	}
}
