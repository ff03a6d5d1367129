/*
 * Scales the settings buttons in and out and switches the settings panel off after a delay. Start
 * keeps the instance in the static mee.
 */
using UnityEngine;

public class Setting_UI_Handler : MonoBehaviour{
public GameObject settingPanel;
public GameObject[] settingButtons;

public static Setting_UI_Handler mee;

	void Start () {
		mee = this;
	}

	public void SettingButtonsFront(){
		for(int i = 0; i < settingButtons.Length; i++){
			// The delay grows by 0.1 s per index: with three buttons, the third starts at 0.2 s
			// and finishes at 0.5 s.
			iTween.ScaleTo(settingButtons[i], iTween.Hash("x", 1, "y", 1, "time", 0.3f, "delay", 0.1f * i,
			                                   "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		}
	}

	public void SettingButtonsBack(){
		for(int i = 0; i < settingButtons.Length; i++){
			iTween.ScaleTo(settingButtons[i], iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", 0,
			                                   "easetype", iTween.EaseType.linear,"islocal", true));
		}
	}

	// The panel goes inactive once its 0.2 s scale-out in CloseBtnClick_Setting has run.
	public void SettingPanelDeActive(){
		Invoke("SettingPanelOff", 0.2f);
	}

	void SettingPanelOff(){
		settingPanel.SetActive(false);
	}
}
