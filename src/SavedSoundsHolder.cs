/*
 * Drives ten buttons for saved-song slots. Each slot's song method checks whether the slot counts
 * as filled, then either hides that slot's play button or briefly pops up an empty-slot image. A
 * slot counts as filled when PadsController.unitIndex equals its number or its PlayerPrefs key
 * SongKey_N is 1. Every song method then reactivates the other nine play buttons, so at most one
 * stays hidden after each call. Each PauseN shows its button again and clears iPlay on
 * PadsController.mee. Start must run first, because it looks the buttons up by name.
 */
using UnityEngine;

public class SavedSoundsHolder : MonoBehaviour {

    public AudioSource myAudioSource;
    AudioClip song1, song2, song3, song4, song5, song6, song7, song8, song9, song10;
    public int index;

    GameObject play1_, play2_, play3_, play4_, play5_, play6_, play7_, play8_, play9_, play10_;
    public static SavedSoundsHolder mee;

    public GameObject emptyImg;
    /// <summary>
    /// GameObject.Find only returns active objects, so all ten buttons must be active in the scene
    /// when Start runs. A button that is not found leaves its field null, and later SetActive calls
    /// on that field throw.
    /// </summary>
    void Start()
    {
        mee = this;
        // Replaces any inspector value with the AudioSource on this GameObject.
        myAudioSource = GetComponent<AudioSource>();
      
        play1_ = GameObject.Find("Play1_");
        play2_ = GameObject.Find("Play2_");
        play3_ = GameObject.Find("Play3_");
        play4_ = GameObject.Find("Play4_");
        play5_ = GameObject.Find("Play5_");
        play6_ = GameObject.Find("Play6_");
        play7_ = GameObject.Find("Play7_");
        play8_ = GameObject.Find("Play8_");
        play9_ = GameObject.Find("Play9_");
        play10_ = GameObject.Find("Play10_");
        // Only the first three buttons are activated here. The rest keep whatever state they have
        // in the scene.
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
    }


    /// <summary>
    /// Shows all ten play buttons, undoing any hide made by a song method.
    /// </summary>
    public void ActiveAllSoundPlayButtons()
    {
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }




    /// <summary>
    /// Called by name one second after EmptyBtnFront. It shrinks the empty-slot image to zero over
    /// 0.1 s with a spring ease.
    /// </summary>
    void EmptyBtnBack() 
    {
        iTween.ScaleTo(emptyImg, iTween.Hash("x", 0, "y", 0, "time", 0.1, "easetype", iTween.EaseType.spring));

    }


    /// <summary>
    /// Grows the empty-slot image to full size over 0.1 s with a spring ease.
    /// </summary>
    void EmptyBtnFront()
    {
        iTween.ScaleTo(emptyImg, iTween.Hash("x", 1, "y", 1, "time", 0.1, "easetype", iTween.EaseType.spring));
    }
    /// <summary>
    /// Example for slot 1: PadsController.unitIndex is 3 and SongKey_1 was never set, so GetInt
    /// returns 0. Both tests hold and the empty image pops up. With unitIndex at 1, or SongKey_1
    /// equal to 1, the play button is hidden instead. SecondSong through TenthSong repeat this
    /// check for their own numbers.
    /// </summary>
    public void FirstSong()
    {
        print("firstSong Playing");
        if(PadsController.unitIndex !=1 && PlayerPrefs.GetInt("SongKey_1") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            // Invoke looks the method up by its name string, so renaming EmptyBtnBack would stop
            // the image from shrinking back.
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play1_.SetActive(false);
        }

      

        // The other nine buttons are shown again whichever branch ran above.
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }


    public void SecondSong()
    {
        if (PadsController.unitIndex != 2 && PlayerPrefs.GetInt("SongKey_2") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play2_.SetActive(false);
        }

        play1_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }




    public void ThirdSong()
    {
        if (PadsController.unitIndex != 3 && PlayerPrefs.GetInt("SongKey_3") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play3_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }


    public void ForthSong()
    {
        if (PadsController.unitIndex != 4 && PlayerPrefs.GetInt("SongKey_4") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {

            play4_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }


    public void FifthSong()
    {
        if (PadsController.unitIndex != 5 && PlayerPrefs.GetInt("SongKey_5") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play5_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }


    public void SixthSong()
    {
        if (PadsController.unitIndex != 6 && PlayerPrefs.GetInt("SongKey_6") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play6_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }


    public void SeventhSong()
    {
        if (PadsController.unitIndex != 7 && PlayerPrefs.GetInt("SongKey_7") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play7_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }


    public void EightSong()
    {
        if (PadsController.unitIndex != 8 && PlayerPrefs.GetInt("SongKey_8") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else 
        {
            play8_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }

    public void NingthSong()
    {
        if (PadsController.unitIndex != 9 && PlayerPrefs.GetInt("SongKey_9") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play9_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play10_.SetActive(true);
    }




    public void TenthSong()
    {
        if (PadsController.unitIndex != 10 && PlayerPrefs.GetInt("SongKey_10") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1);
        }
        else
        {
            play10_.SetActive(false);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
    }






    /// <summary>
    /// Pause1 through Pause10 share this shape: show the slot's play button and clear iPlay on the
    /// shared PadsController instance. They don't stop myAudioSource, and they don't reset any play
    /// position.
    /// </summary>
    public void Pause1()
    {
        play1_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause2()
    {
        play2_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause3()
    {
        play3_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause4()
    {
        play4_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause5()
    {
        play5_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause6()
    {
        play6_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause7()
    {
        play7_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause8()
    {
        play8_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause9()
    {
        play9_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
    public void Pause10()
    {
        play10_.SetActive(true);
        PadsController.mee.iPlay = false;
    }
}
