using UnityEngine;

public class SavedSongs_UiTween : MonoBehaviour{
public GameObject savedSongsHolder;
public GameObject[] savedSongsButtons;

public static SavedSongs_UiTween mee;

	void Start () {
		mee = this;
	}

	public void SavedSongsComeFront(){
		// The pads take no clicks while the list is open; SavedSongsCloseBtnClick gives them back.
		PadsController.mee.clickOnDrums = false;
		iTween.ScaleTo(savedSongsHolder, iTween.Hash("x", 1, "y", 1, "time", 0.1f, "delay", 0,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));
		// The buttons follow once the panel is in.
		for(int i = 0; i < savedSongsButtons.Length; i++){
			iTween.ScaleTo(savedSongsButtons[i], iTween.Hash("x", 1, "y", 1, "time", 0.2f, "delay", 0.1f,
			                                   "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		}
	}

	public void SavedSongsButtonsBack(){
		for(int i = 0; i < savedSongsButtons.Length; i++){
			iTween.ScaleTo(savedSongsButtons[i], iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", 0,
			                                   "easetype", iTween.EaseType.linear,"islocal", true));
		}
	}
}
