/*
 * Turns 24 on-screen pads into a sampler that can record a take, save it to one of ten rotating
 * PlayerPrefs slots, and replay it. Each PadN call plays its clip and, while iRecord is set,
 * appends the pad number to adclip and the frames waited since the previous hit to adclipdelay,
 * which keeps the two lists aligned by index. savedata writes both lists under a slot number and
 * empties them, and getalldata reads a slot back and starts playback. Playback is a chain driven
 * by frames: lessdelay loads the wait for the event at playValue, delaydec in Update counts it
 * down, and Playaudio plays that event and calls lessdelay again for the next one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;




/// <summary>
/// myAudiosource and soundsToPlay need at least 24 entries each, because the pads and playback
/// index them from 0 to 23 without bounds checks.
/// </summary>
public class Pitch_PadsController : MonoBehaviour {
    /// <summary>
    /// Pad number, from 1 to 24, of the most recent recorded hit. It is written only while
    /// recording.
    /// </summary>
    public int presentClipNum;
    public int audioValue;
    /// <summary>
    /// Frame counter with two uses. While recording, it counts up to measure the gap since the last
    /// hit. During playback, it counts down as the wait before the next event. lessdelay clears
    /// iRecord, so starting playback ends recording and the two uses don't overlap.
    /// </summary>
    public int delayValue;
    /// <summary>
    /// Index into adclip of the next event Playaudio will play. getalldata resets it to 0.
    /// </summary>
    public int playValue;

  	/// <summary>
  	/// While true, pad hits are appended to the take and Update counts frames into delayValue.
  	/// </summary>
  	public bool iRecord;
  	/// <summary>
  	/// While true, delaydec counts delayValue down each frame. lessdelay sets this flag, and
  	/// delaydec clears it just before each Playaudio call.
  	/// </summary>
  	public bool iPlay;
    public bool isaved;
    public GameObject recordBtn;
    /// <summary>
    /// The slot (1 to 10) last written by savedata.
    /// </summary>
    public static int unitIndex;
    /// <summary>
    /// Checked by every pad method. When false, a pad press neither sounds nor records. Start sets
    /// it to true.
    /// </summary>
    public bool clickOnDrums;

  	/// <summary>
  	/// Pad numbers of the recorded take, in hit order.
  	/// </summary>
  	public List<int> adclip = new List<int> ();
  	/// <summary>
  	/// Frames waited before each hit, aligned by index with adclip: adclipdelay[k] is the gap
  	/// before adclip[k].
  	/// </summary>
  	public List<int> adclipdelay = new List<int> ();
 
  

    public AudioClip[] soundsToPlay;
    public AudioSource[] myAudiosource;
    public int clickInt;
    /// <summary>
    /// Slot number last loaded by getalldata.
    /// </summary>
    public static int playIndex;

    /// <summary>
    /// One level per pad, 24 entries, all starting at 1.0.
    /// </summary>
    public float[] volumeForSounds = new float[24] { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f , 1f , 1f , 1f , 1f , 1f , 1f , 1f , 1f , 1f };
    /// <summary>
    /// Publishes this instance through mee and starts with pads enabled and recording off.
    /// Multi-touch is turned on so that several touches can register at the same time.
    /// </summary>
    void Start()
    {
        clickOnDrums = true;
        mee = this;
        iRecord = false;
        isaved = false;
        Input.multiTouchEnabled = true;
    }

    /// <summary>
    /// Only logs the press, and only when pads are enabled. Sound and recording happen in the PadN
    /// methods.
    /// </summary>
    void OnMouseDown()
    {
          if (clickOnDrums==true)
        {
            print("mouseDown");

        }

    }
        public static Pitch_PadsController mee = null;

    /// <summary>
    /// Runs once per frame, so recorded gaps and playback waits are both measured in frames, and
    /// replay speed follows the frame rate.
    /// </summary>
    void Update() {
  		delaydec ();
  		if (iRecord) {
  			// Frames since the last recorded hit. Each PadN reads this value and then zeroes it.
  			delayValue++;
  		}
  	}

    /// <summary>
    /// Pad1 to Pad24 all follow one pattern. PadN plays soundsToPlay[N-1] on myAudiosource[N-1].
    /// While recording, it also appends N to adclip and the current gap to adclipdelay. Example: a
    /// hit on pad 3 ten frames after the counter was zeroed, then a hit on pad 5 twenty frames
    /// later, gives adclip [3, 5] and adclipdelay [10, 20].
    /// </summary>
    public void Pad1()
    {
        if (clickOnDrums == true)
        {
            // The clip is assigned on every press, so the same source always carries this pad's
            // sound. Calling Play on a source that is already sounding restarts it.
            myAudiosource[0].clip = soundsToPlay[0];
            myAudiosource[0].Play();

            if (iRecord)
            {
                presentClipNum = 1;
                adclip.Add(presentClipNum);

                // Stores the gap before this hit, then restarts the count so the next hit is
                // measured from here.
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
    }

    public void Pad2()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[1].clip = soundsToPlay[1];
            myAudiosource[1].Play();

            if (iRecord)
            {
                presentClipNum = 2;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
    }

    public void Pad3()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[2].clip = soundsToPlay[2];
            myAudiosource[2].Play();

            if (iRecord)
            {
                presentClipNum = 3;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    public void Pad4()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[3].clip = soundsToPlay[3];
            myAudiosource[3].Play();

            if (iRecord)
            {
                presentClipNum = 4;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }
    public void Pad5()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[4].clip = soundsToPlay[4];
            myAudiosource[4].Play();
            if (iRecord)
            {
                presentClipNum = 5;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    public void Pad6()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[5].clip = soundsToPlay[5];
            myAudiosource[5].Play();
            if (iRecord)
            {
                presentClipNum = 6;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }
    public void Pad7()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[6].clip = soundsToPlay[6];
            myAudiosource[6].Play();
            if (iRecord)
            {
                presentClipNum = 7;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    public void Pad8()
        {
            if (clickOnDrums == true)
            {
                myAudiosource[7].clip = soundsToPlay[7];
                myAudiosource[7].Play();
                if (iRecord)
                {
                    presentClipNum = 8;
                    adclip.Add(presentClipNum);
                    adclipdelay.Add(delayValue);

                    delayValue = 0;
                }
            }
        }
    public void Pad9()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[8].clip = soundsToPlay[8];
            myAudiosource[8].Play();

            if (iRecord)
            {
                presentClipNum = 9;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }

    }
    public void Pad10()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[9].clip = soundsToPlay[9];
            myAudiosource[9].Play();
            if (iRecord)
            {
                presentClipNum = 10;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }
    public void Pad11()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[10].clip = soundsToPlay[10];
            myAudiosource[10].Play();
            if (iRecord)
            {
                presentClipNum = 11;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }
    public void Pad12()
        {
            if (clickOnDrums == true)
            {
                myAudiosource[11].clip = soundsToPlay[11];
                myAudiosource[11].Play();
                if (iRecord)
                {
                    presentClipNum = 12;
                    adclip.Add(presentClipNum);
                    adclipdelay.Add(delayValue);

                    delayValue = 0;
                }
            }
        }
    public void Pad13()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[12].clip = soundsToPlay[12];
            myAudiosource[12].Play();
            if (iRecord)
            {
                presentClipNum = 13;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    public void Pad14()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[13].clip = soundsToPlay[13];
            myAudiosource[13].Play();
            if (iRecord)
            {
                presentClipNum = 14;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    public void Pad15()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[14].clip = soundsToPlay[14];
            myAudiosource[14].Play();
            // Pad15 also logs the name of this GameObject.
            print("ppad:" + name);
            if (iRecord)
            {
                presentClipNum = 15;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    public void Pad16()
        {
            if (clickOnDrums == true)
            {
                myAudiosource[15].clip = soundsToPlay[15];
                myAudiosource[15].Play();
                if (iRecord)
                {
                    presentClipNum = 16;
                    adclip.Add(presentClipNum);
                    adclipdelay.Add(delayValue);

                    delayValue = 0;
                }
            }
        }
    public void Pad17()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[16].clip = soundsToPlay[16];
            myAudiosource[16].Play();

            if (iRecord)
            {
                presentClipNum = 17;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    public void Pad18()
        {
            if (clickOnDrums == true)
            {
                myAudiosource[17].clip = soundsToPlay[17];
                myAudiosource[17].Play();
                if (iRecord)
                {
                    presentClipNum = 18;
                    adclip.Add(presentClipNum);
                    adclipdelay.Add(delayValue);

                    delayValue = 0;
                }
            }
        }

    public void Pad19()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[18].clip = soundsToPlay[18];
            myAudiosource[18].Play();
            if (iRecord)
            {
                presentClipNum = 19;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }
    public void Pad20()
        {
            if (clickOnDrums == true)
            {
                myAudiosource[19].clip = soundsToPlay[19];
                myAudiosource[19].Play();
                if (iRecord)
                {
                    presentClipNum = 20;
                    adclip.Add(presentClipNum);
                    adclipdelay.Add(delayValue);

                    delayValue = 0;
                }
            }
        }
    public void Pad21()
        {
            if (clickOnDrums == true)
            {
                myAudiosource[20].clip = soundsToPlay[20];
                myAudiosource[20].Play();
                if (iRecord)
                {
                    presentClipNum = 21;
                    adclip.Add(presentClipNum);
                    adclipdelay.Add(delayValue);

                    delayValue = 0;
                }
            }
        }
    public void Pad22()
        {
            if (clickOnDrums == true)
            {
                myAudiosource[21].clip = soundsToPlay[21];
                myAudiosource[21].Play();
                if (iRecord)
                {
                    presentClipNum = 22;
                    adclip.Add(presentClipNum);
                    adclipdelay.Add(delayValue);

                    delayValue = 0;
                }
            }
        }


    public void Pad23()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[22].clip = soundsToPlay[22];
            myAudiosource[22].Play();
            if (iRecord)
            {
                presentClipNum = 23;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }
    public void Pad24()
    {
        if (clickOnDrums == true)
        {
            myAudiosource[23].clip = soundsToPlay[23];
            myAudiosource[23].Play();
            if (iRecord)
            {
                presentClipNum = 24;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);

                delayValue = 0;
            }
        }
    }

    
    /// <summary>
    /// Advances playValue, then plays the event it pointed at. The loop just finds that index; it
    /// never plays more than one event per call. Once playValue reaches adclip.Count nothing plays
    /// and the chain of calls ends.
    /// </summary>
    public void Playaudio(){
  		for (int i = 0; i < adclip.Count; i++) {
  			// Example: with adclip [3, 5] and playValue 1, the loop matches at i = 1, advances
  			// playValue to 2 and plays pad 5. lessdelay then finds no gap at index 2, so iPlay
  			// stays false and playback ends.
  			if (i == playValue) {
  				playValue++;
  				print (adclip.Count + "adclip.Count");
  				print (adclip [i]);
  				// Pad numbers outside 1 to 24 have no branch: the clip does not play and lessdelay
  				// is not called, so playback stops at that event.
  				if (adclip [i] == 1) {
                    myAudiosource[0].clip = soundsToPlay[0];
                    myAudiosource[0].Play ();
  					// Loads the wait before the next event. playValue is already advanced, so
  					// this reads the gap stored for the next event.
  					lessdelay ();
  				}
  				if (adclip [i] == 2) {
  				    myAudiosource[1].clip = soundsToPlay[1];
                    myAudiosource[1].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 3) {
  				    myAudiosource[2].clip = soundsToPlay[2];
  				    myAudiosource[2].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 4) {
  				    myAudiosource[3].clip = soundsToPlay[3];
                    myAudiosource[3].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 5) {
  				    myAudiosource[4].clip = soundsToPlay[4];
                    myAudiosource[4].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 6) {
  				    myAudiosource[5].clip = soundsToPlay[5];
                    myAudiosource[5].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 7) {
  				    myAudiosource[6].clip = soundsToPlay[6];
                    myAudiosource[6].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 8) {
  				    myAudiosource[7].clip = soundsToPlay[7];
                    myAudiosource[7].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 9) {
  				    myAudiosource[8].clip = soundsToPlay[8];
                    myAudiosource[8].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 10) {
  				    myAudiosource[9].clip = soundsToPlay[9];
                    myAudiosource[9].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 11) {
  				    myAudiosource[10].clip = soundsToPlay[10];
                    myAudiosource[10].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 12) {
  				    myAudiosource[11].clip = soundsToPlay[11];
                    myAudiosource[11].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 13) {
  				    myAudiosource[12].clip = soundsToPlay[12];
                    myAudiosource[12].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 14) {
  				    myAudiosource[13].clip = soundsToPlay[13];
                    myAudiosource[13].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 15) {
  				    myAudiosource[14].clip = soundsToPlay[14];
                    myAudiosource[14].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 16) {
  				    myAudiosource[15].clip = soundsToPlay[15];
                    myAudiosource[15].Play();
                    lessdelay ();
  				}
  				if (adclip [i] == 17) {
  				    myAudiosource[16].clip = soundsToPlay[16];
                    myAudiosource[16].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 18) {
  				    myAudiosource[17].clip = soundsToPlay[17];
                    myAudiosource[17].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 19) {
  				    myAudiosource[18].clip = soundsToPlay[18];
                    myAudiosource[18].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 20) {
  				    myAudiosource[19].clip = soundsToPlay[19];
                    myAudiosource[19].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 21) {
  				    myAudiosource[20].clip = soundsToPlay[20];
                    myAudiosource[20].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 22) {
  				    myAudiosource[21].clip = soundsToPlay[21];
                    myAudiosource[21].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 23) {
  				    myAudiosource[22].clip = soundsToPlay[22];
                    myAudiosource[22].Play();
                    lessdelay ();
  				}	
  				if (adclip [i] == 24) {
  				    myAudiosource[23].clip = soundsToPlay[23];
                    myAudiosource[23].Play();
                    lessdelay ();
  				}	
  				// Leaving the loop is required. After the increment, playValue equals the next i,
  				// so without the break every remaining event would play in this one call.
  				break;
  			}
  		}
  	}

  

  	/// <summary>
  	/// Copies the take into arrays and writes it to the next slot in a ring of ten. The counter
  	/// under GameEnums.AudioSave goes from 0 (unset) to 1, then up to 10, then back to 1, so the
  	/// eleventh save overwrites slot 1. Pad numbers are stored under "Save" plus the slot number,
  	/// and gaps under "Savedelay" plus the slot number.
  	/// </summary>
  	public void savedata() {
  		int[] adclipArr = new int[adclip.Count];
  		for (int i = 0; i < adclip.Count; i++) {
  			adclipArr [i] = adclip [i];
  		}
  		int[] adclipArrdelay = new int[adclipdelay.Count];
  		for (int i = 0; i < adclipdelay.Count; i++) {
  			adclipArrdelay [i] = adclipdelay [i];
  		}
  		unitIndex = PlayerPrefs.GetInt (GameEnums.AudioSave, 0);
  		if (unitIndex == 10) {
  			unitIndex = 1;
  		} else {
  			unitIndex++;
  		}
  		PlayerPrefs.SetInt (GameEnums.AudioSave, unitIndex);
  		Debug.Log ("Save data with Name 'Save" + unitIndex + "' and its length" + adclipArr.Length);
  		PlayerPrefsX.SetIntArray ("Save" + unitIndex, adclipArr);
  		PlayerPrefsX.SetIntArray ("Savedelay" + unitIndex, adclipArrdelay);

  		// Both lists are cleared together, which keeps them aligned for the next take. An empty
  		// take still uses up a slot, because the counter has already advanced.
  		adclipdelay.Clear ();
  		adclip.Clear ();
  	}

  	/// <summary>
  	/// Replaces both lists with the arrays saved under the given slot and starts playback at event
  	/// 0. lessdelay loads the first gap and sets iPlay, and from the next Update on, delaydec takes
  	/// over. If the delay array is empty, this call does not set iPlay.
  	/// </summary>
  	public void getalldata (int index) {
  		playIndex = index;
  		int[] myArr = PlayerPrefsX.GetIntArray ("Save" + playIndex);
  		Debug.Log ("myArr Length" + myArr.Length + "Name " + "Save" + playIndex + " id" + playIndex);
  		adclip = new List<int> ();
  		for (int i = 0; i < myArr.Length; i++) {
  			adclip.Add (myArr [i]);
  		}
  		int[] myArrdelay = PlayerPrefsX.GetIntArray ("Savedelay" + playIndex);

  		Debug.Log ("myArr Length" + myArrdelay.Length + "Name " + "Savedelay" + playIndex);
  		adclipdelay = new List<int> ();
  		for (int i = 0; i < myArrdelay.Length; i++) {
  			adclipdelay.Add (myArrdelay [i]);
  		}
  		playValue = 0;
  		lessdelay ();
  	}

  	/// <summary>
  	/// When adclipdelay has an entry at playValue, sets delayValue to it and turns on iPlay.
  	/// Otherwise it leaves both unchanged, which is how the chain ends after the last event. It
  	/// also ends any recording, so Update's recording counter can't add to the countdown.
  	/// </summary>
  	public void lessdelay() {
  		iRecord = false;
  		print (adclipdelay.Count + "playValue" + playValue);
  		for (int i = 0; i < adclipdelay.Count; i++) {
  			if (i == playValue) {
  				iPlay = true;
  				print (adclipdelay.Count + "Count");
  				delayValue = adclipdelay [i];
  			}
  		}
  	}

  	/// <summary>
  	/// Counts down by one per frame and calls Playaudio on the first frame it finds zero, so a
  	/// stored gap of 10 fires on the 11th frame. iPlay is cleared before Playaudio, so the
  	/// lessdelay call inside Playaudio decides whether the chain continues.
  	/// </summary>
  	void delaydec() {
  		if (iPlay) {
  			if (delayValue > 0) {
  				delayValue = delayValue - 1;
  			} else {
  				iPlay = false;
  				Playaudio ();
  			}
  		}
  	}

}
