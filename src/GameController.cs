/*
 * Drives the record-and-play screen: its button handlers set shared flags on the PadsController
 * singleton (clickOnDrums, iRecord, iPlay) and tween UI panels and the camera with iTween.
 * Recording must come first. RecordClick sets iRecord, and PlayClicked then either starts playback
 * by moving the camera and invoking PlayMethod 1.6 s later, or shows a record-first popup that
 * OkButtonClick dismisses. clickOnDrums works as an input lock: the popup clears it, and
 * RecordClick, PlayMethod's button swap and PadsBtn do nothing while it is false. Most menu
 * handlers call CallLFAd first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public GameObject songSelectionHolder_UI;
	public GameObject OptionHolder_UI;
	public GameObject savedSoundHolder_UI;

    [HideInInspector]
    public Image recordBtn;
	
	[HideInInspector]
	public Image playBtn;
	public static GameController mee;
	/// <summary>
	/// Two-state toggle for PadsBtn: 0 means the pads are at x 0 showing A, and 1 means they are at
	/// padsMoveX showing B.
	/// </summary>
	private int clickCountDetector;
	
	[HideInInspector]
	public bool recordClicked=false;
	bool popupClicked=false;
	
	public GameObject pads;
	public Text padsText;
	private Slider volumeSlider;
	public int sliderValueInt;
	
	
	
	private float popUpMoveBack=-1326f;
	private float padsMoveX=-732f;
	
	private GameObject myCam;
	 
	public Text recordFirstText;
	public GameObject recordFirstImg;
	private Image imgClr;
	
	public GameObject okBtn;
	public GameObject SkipBtn;
	public GameObject myCamera;
	
	
	

    void Start()
	{
		myCam=GameObject.Find("Main Camera");
	
		recordClicked=false;
		// Other scripts reach this instance through mee. It is assigned only in Start, so it is
		// null before this object's first frame.
		mee=this;
	         
		recordBtn = GameObject.Find("RecordBtn").GetComponent<Image>();
		playBtn = GameObject.Find("PlayBtn").GetComponent<Image>();
		
		if(!volumeSlider)
		{
			volumeSlider = GameObject.Find("Volume Slider").GetComponent<Slider>();
		}
	
	}
	
	/// <summary>
	/// OnEnable runs before Start, so imgClr is ready before any click. The popup is hidden at once
	/// by zero alpha and a 0.01 s scale to zero, and PlayClicked restores both.
	/// </summary>
	void OnEnable()
	{
		recordFirstText.text="You Need to record something \n before you can play ";
		imgClr=recordFirstImg.GetComponent<Image>();
		imgClr.CrossFadeAlpha(0,0,true);
		iTween.ScaleTo(recordFirstImg, iTween.Hash("x", 0, "y", 0, "time",0.01f));
	}
	
	void dummyPlay()
	{
		PadsController.playIndex=1;
		PadsController.mee.Playaudio();
		
	}
	
	
	void Update()
	{
	
	}
	
	//record
	public void RecordClick()
	{
		// This is ignored while drum input is locked. Otherwise both recording lists are emptied
		// so a new take starts from nothing, and the record button stays disabled until PlayMethod
		// re-enables it.
		if(PadsController.mee.clickOnDrums==true)
		{
		PadsController.mee.adclip.Clear();
		PadsController.mee.adclipdelay.Clear();
	
		Debug.Log("record clicked");
		
		PadsController.mee.iRecord=true;
		PadsController.mee.iPlay=false;
		
		
		recordBtn.GetComponent<Button>().interactable=false;
		}
	}


public void PlayClicked()
{
		// The camera tween lasts 1.5 s, so PlayMethod runs at 1.6 s, just after it ends. The skip
		// button slides in at 2 s.
		if (PadsController.mee.iRecord == true)
		{
			GameObject.Find("Main Camera").GetComponent<MenuCamera>().enabled = true;
			Debug.Log ("play clicked");
		
			iTween.MoveTo (myCamera, iTween.Hash ("x", 2.27, "y", 0.61, "z", -36.81, "time", 1.5, "easetype", iTween.EaseType.linear,"islocal",true));
			iTween.RotateTo (myCamera, iTween.Hash ("x", 2.57, "y",346, "z",0, "time", 1.5, "easetype", iTween.EaseType.linear,"islocal",true));
			
			GameObject.Find("UI").GetComponent<Canvas>().enabled=false;
		    ThemeSelection.mee.All_Set.SetActive(true);
			playBtn.GetComponent<Button>().interactable=true;
			
			iTween.MoveTo (SkipBtn, iTween.Hash ("x", -279, "time",0.1f, "delay", 2, "easetype", iTween.EaseType.easeInBack,"islocal",true));
			
			Invoke("PlayMethod",1.6f);
		}
		else
		{
			// With no recording, drum input is locked and the popup fades in. The OK button
			// appears after 1 s, and OkButtonClick undoes the lock.
			PadsController.mee.clickOnDrums=false;
			recordFirstImg.SetActive(true);
			iTween.ScaleTo(recordFirstImg, iTween.Hash("x", 1, "y", 1, "time",0.1, "easetype",iTween.EaseType.linear));
			imgClr.CrossFadeAlpha(1f,0.2f,true);
			Debug.LogError("You Need to record something before you can play");
			Invoke("OkButtonActive",1f);
		}
}
	
	public void SkipBtnGoBack()
	{
		iTween.MoveTo (SkipBtn, iTween.Hash ("x", -1081, "time",0.1f, "delay", 1, "easetype", iTween.EaseType.easeInBack,"islocal",true));
	}

	/// <summary>
	/// Data is saved first. Then, only if drum input is open, the button states swap and the data
	/// for unitIndex is loaded as the play index.
	/// </summary>
	public void PlayMethod()
	{
		if (PadsController.mee.iRecord == true)
		{
			PadsController.mee.savedata();
			if(PadsController.mee.clickOnDrums==true)
			{
				recordBtn.GetComponent<Button>().interactable=true;
				playBtn.GetComponent<Button>().interactable=false;
				
				PadsController.playIndex=PadsController.unitIndex;
			
			PadsController.mee.getalldata(PadsController.playIndex);

			}
		
		}
	

	}
	
	void OkButtonActive()
	{
		okBtn.SetActive(true);
	}
	/// <summary>
	/// Closes the record-first popup and reopens the drum input that PlayClicked locked.
	/// </summary>
	public void OkButtonClick()
	{
		
		CallLFAd();
		PadsController.mee.clickOnDrums=true;
		okBtn.SetActive(false);
		iTween.ScaleTo(recordFirstImg, iTween.Hash("x", 0, "y", 0, "time",0.1, "easetype",iTween.EaseType.linear));
		imgClr.CrossFadeAlpha(0f,0.5f,true);
	}
	
	public void OptionButtonClick()
	{
		CallLFAd();
		Debug.Log ("optionbtnclick");
		Option_UITween.mee.OptionButtonsFront();
	}

	public void SoundSelectionClicked()
	{
		CallLFAd();
		Debug.Log ("soundselection");
		SongSel_UiTween.mee.SongSelectionComeFront();
	}


	public void SavedSoundsBtnClicked()
	{
		CallLFAd ();
		Debug.Log ("SavedSoundsBtnClicked");
		SavedSongs_UiTween.mee.SavedSongsComeFront ();

	}

	void DisableBackgroundClicks()
	{
		PadsController.mee.clickOnDrums = false;
	}

	void EnableBackgroundClicks()
	{
		PadsController.mee.clickOnDrums = true;
	}

	public void OptionCloseBtnClick()
	{
		CallLFAd();
		Debug.Log ("close click");
	   iTween.ScaleTo(OptionHolder_UI, iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype",iTween.EaseType.easeInQuart,"islocal",true));
		
	  	Option_UITween.mee.OptionButtonsBack();
		
		Debug.Log("optionUI");
	}
	
	public void SongSelectionCloseBtnClick()
	{
		CallLFAd();
		   iTween.ScaleTo(songSelectionHolder_UI, iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype",iTween.EaseType.easeInQuart,"islocal",true));
		
	  	SongSel_UiTween.mee.SongSelButtonsBack();
		
	}

	/// <summary>
	/// Besides hiding the panel, this ends saved-song playback state: the play buttons return,
	/// iPlay clears and drum input reopens.
	/// </summary>
	public void SavedSongsCloseBtnClick()
	{
		CallLFAd ();
		iTween.ScaleTo(savedSoundHolder_UI, iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype",iTween.EaseType.easeInQuart,"islocal",true));
		
		SavedSongs_UiTween.mee.SavedSongsButtonsBack();
		SavedSoundsHolder.mee.ActiveAllSoundPlayButtons();
		PadsController.mee.iPlay = false;
		Debug.Log("iplay is::" + PadsController.mee.iPlay);
		EnableBackgroundClicks();
	}
	
	
	public void PadsBtn()
	{
		// The move waits 0.1 s and lasts 0.3 s, so the letter changes at 0.3 s, shortly before the
		// pads stop. Nothing happens while drum input is locked.
		if(PadsController.mee.clickOnDrums==true)
		{
		Debug.Log("padsmove");
		if(clickCountDetector==0)
		{
			CallLFAd();
			iTween.MoveTo (pads, iTween.Hash ("x", padsMoveX, "time",0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear,"islocal",true));
			Invoke("ChangeTextToB",0.3f);
			clickCountDetector=1;
		}
		else if(clickCountDetector==1)
		{
			CallLFAd();
			iTween.MoveTo (pads, iTween.Hash ("x", 0, "time",0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear,"islocal",true));
			clickCountDetector=0;
			Invoke("ChangeTextToA",0.3f);
		}
		}
	}
	
	public void MoreGamesClick()
	{
		gameConfigs.moreGames();
		Debug.Log("moregames tester");
	}
	
	public void ShareClick()
	{
		FBMainMenu.Instance.ShareLevelCompleteNormal();
		

		
		Debug.Log("share tester");
	}
	
	public void HomeClick()
	{
		Debug.Log("home");
		
		Application.LoadLevel ("Menu");
	}
	
	public void ChangeTextToA()
	{
		padsText.text="A";
	}
	
	public void ChangeTextToB()
	{
		padsText.text="B";
	}
	

	/// <summary>
	/// Runs the gameConfigs actions for LEVELFAIL_page with argument 1, and is skipped when
	/// gameConfigs.mee does not exist.
	/// </summary>
	void CallLFAd()
	{
		if(gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page,1);		
		}
	}
}
