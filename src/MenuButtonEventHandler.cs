/*
 * Main-menu controller. Each frame it orbits the camera around the target at 10 degrees per second
 * (20 × speedMod 0.5). Its button handlers switch between the menu and settings panels through the
 * Menu_UI_Handler and Setting_UI_Handler singletons, open store pages, share, or start a scene
 * load.
 */
using UnityEngine;

public class MenuButtonEventHandler : MonoBehaviour {

    public GameObject myCamera;
    public Transform target;
    public GameObject Menu_UI;
    public GameObject Setting_UI;
    Vector3 point;
    float speedMod = 0.5f;

	void Awake () 
    {
        
	}

    void OnEnable()
    {
        // The settings panel starts at zero scale, so it stays invisible until SettingBtnClick
        // sets it to 1.
        Setting_UI.transform.localScale = new Vector3(0, 0, 0);
    }
	
	void Start () 
    {
        point = target.transform.position;
        myCamera.transform.LookAt(point);
	}
	
	void Update () 
    {
        myCamera.transform.RotateAround(point, new Vector3(0.0f, 1.0f, 0.0f), 20 * Time.deltaTime * speedMod);
    }

   

    /// <summary>
    /// Moves the settings button off-screen, hides the menu buttons and shows the panel at full
    /// scale, then brings its buttons in 0.1 s later.
    /// </summary>
    public void SettingBtnClick()
    {
        Debug.Log("setting");
        GameObject.Find("SettingBtn").transform.localPosition = new Vector3(-1000f, 0, 0);
        Menu_UI_Handler.mee.MenuButtonsBack();
        Setting_UI.SetActive(true);
        Setting_UI.transform.localScale = new Vector3(1,1,1);
        Invoke("SettingBtnFront",0.1f);
    }

    void SettingBtnFront()
    {
        Setting_UI_Handler.mee.SettingButtonsFront();
    }

    public void CloseBtnClick()
    {
        Debug.Log("close click");
    }
    public void MgBtnClick()
    {
        Debug.Log("tester mg");
        gameConfigs.moreGames();
    }
    public void PlayBtnClick()
    {
        Debug.Log("play");
        loadGame("DPM");
    }
    public void RateBtnClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.belvato.drumpadmaster&hl=en");
        PlayerPrefs.SetString(GameEnums.isRateme, "true");
        Debug.Log("tester rate");
    }
    public void ShareBtnClick_Setting()
    {
		FBMainMenu.Instance.ShareLevelCompleteNormal();
		
		
		
        Debug.Log("tester Share");
    }
    /// <summary>
    /// Undoes SettingBtnClick's panel change by shrinking the panel over 0.2 s, hiding its buttons
    /// and bringing the menu buttons back.
    /// </summary>
    public void CloseBtnClick_Setting()
    {
        Setting_UI_Handler.mee.SettingPanelDeActive();
        Debug.Log("close");
        iTween.ScaleTo(Setting_UI, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));
        Setting_UI_Handler.mee.SettingButtonsBack();
        Menu_UI_Handler.mee.MenuButtonsFront();
    }

    void SettingPopUpClose()
    {
        Menu_UI.SetActive(true);
    }

    public void Tabla_MG()
    {
        print("mousedown");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.belvato.tablamaster");
    }
   
    /// <summary>
    /// Passes the scene name through LoadGameScript's static field, then opens the Loading scene,
    /// where LoadGameScript reads the name and loads that scene asynchronously.
    /// </summary>
    void loadGame(string levelName)
    {
        LoadGameScript.levelName = levelName;

        Application.LoadLevel("Loading");
    }
}
