/*
 * Plays the main menu's intro and outro animations with iTween, and sets up menu-related
 * PlayerPrefs on start. Start stores the static instance and asks gameConfigs to run the menu
 * actions when it exists. It then sets the share and rate flags to "false" if they are missing,
 * adds one to a menu visit counter, and plays the intro. MenuButtonsFront drops the title and pops
 * three buttons in on staggered delays, and starts an endless on/off blink of the title effect.
 * MenuButtonsBack moves the title and tablaMG off screen and shrinks the buttons to zero.
 */
using UnityEngine;

public class Menu_UI_Handler : MonoBehaviour{
public GameObject title;
public GameObject settingBgn;
public GameObject mgBgn;
public GameObject playBtn;
public GameObject tablaMG;
public GameObject  titleEffect;

/// <summary>
/// Set in Start, so it points at whichever instance started most recently.
/// </summary>
public static Menu_UI_Handler mee;
	
	// Use this for initialization
	void Start () {
			mee= this;
		if(gameConfigs.mee){
			gameConfigs.mee.runActions(gameConfigs.MENU_page,1);
		}

		if(!PlayerPrefs.HasKey(GameEnums.isShare)){
			PlayerPrefs.SetString(GameEnums.isShare,"false");
		}
		if(!PlayerPrefs.HasKey(GameEnums.isRateme)){
			PlayerPrefs.SetString(GameEnums.isRateme,"false");
		}

		if(!PlayerPrefs.HasKey(GameEnums.ispagecount)){
			// Starting at 0 means the first menu load stores 1 after the increment below.
			PlayerPrefs.SetInt(GameEnums.ispagecount,0);
		}
//chk counter 
		int pageCount = PlayerPrefs.GetInt(GameEnums.ispagecount);
		PlayerPrefs.SetInt(GameEnums.ispagecount, pageCount+1);


		MenuButtonsFront();
	}
	void OnEnable(){

	}
	public void MenuButtonsFront(){
		iTween.MoveTo(title, iTween.Hash("y", 485, "time", 1.5f, "delay", 0,
		                                   "easetype", iTween.EaseType.easeInOutElastic,"islocal", true));
		
		iTween.ScaleTo(settingBgn, iTween.Hash("x", 1,"y", 1, "time", 1.5f, "delay", 1.4,
		                                      "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		
		iTween.ScaleTo(playBtn, iTween.Hash("x", 1,"y", 1, "time", 1.5f, "delay", 1.6,
		                                    "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		
		iTween.ScaleTo(mgBgn, iTween.Hash("x", 1,"y", 1, "time",1.5f, "delay", 1.8,
		                                  "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		
		TitleEffect_On();
		// The 1.4 second wait matches settingBgn's scale delay, so the button is placed just as it
		// begins to appear.
		Invoke("SettingBtnPos",1.4f);
	}

	void SettingBtnPos(){	
		// The z value comes from this object's transform, not from SettingBtn's own.
		GameObject.Find("SettingBtn").transform.localPosition = new Vector3(-254,-542,transform.localPosition.z);
		iTween.MoveTo(tablaMG, iTween.Hash("y", -542, "time",0.5f, "delay", 1,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));
	}
	
	public void MenuButtonsBack(){
		iTween.MoveTo(title, iTween.Hash("y", 1000, "time", 0.1f, "delay", 0,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));
		
		// A time of 0 makes settingBgn vanish at once, while the other items shrink over 0.1
		// seconds.
		iTween.ScaleTo(settingBgn, iTween.Hash("x", 0,"y", 0, "time", 0f, "delay",0,
		                                      "easetype", iTween.EaseType.linear,"islocal", true));
		
		iTween.ScaleTo(playBtn, iTween.Hash("x", 0,"y", 0, "time", 0.1f, "delay", 0,
		                                    "easetype", iTween.EaseType.linear,"islocal", true));
		
		iTween.ScaleTo(mgBgn, iTween.Hash("x", 0,"y", 0, "time",0.1f, "delay", 0,
		                                  "easetype", iTween.EaseType.linear,"islocal", true));

		iTween.MoveTo(tablaMG, iTween.Hash("y", -881, "time",0.5f, "delay", 0,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));

	}

	/// <summary>
	/// TitleEffect_On and TitleEffect_Off schedule each other, so the effect blinks every 0.2
	/// seconds with no stop in this class; each extra call to MenuButtonsFront starts another
	/// chain.
	/// </summary>
	void TitleEffect_On(){
		titleEffect.SetActive(true);
		Invoke("TitleEffect_Off",0.2f);
}
	void TitleEffect_Off(){
		titleEffect.SetActive(false);
		Invoke("TitleEffect_On",0.2f);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
