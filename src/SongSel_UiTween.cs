/*
 * Shows and hides the song selection holder and its buttons by scale tweens. Start keeps the
 * instance in the static mee for other scripts.
 */
using UnityEngine;

public class SongSel_UiTween : MonoBehaviour{
public GameObject songSelectionHolder;
public GameObject[] songSelButtons;

public static SongSel_UiTween mee;

	void Start () {
		mee = this;
	}

	public void SongSelectionComeFront(){
		iTween.ScaleTo(songSelectionHolder, iTween.Hash("x", 1, "y", 1, "time", 0.1f, "delay", 0,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));
		// The buttons follow once the panel is in.
		for(int i = 0; i < songSelButtons.Length; i++){
			iTween.ScaleTo(songSelButtons[i], iTween.Hash("x", 1, "y", 1, "time", 0.2f, "delay", 0.1f,
			                                   "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		}
	}

	/// <summary>
	/// Only the buttons shrink to 0, in 0.1 s; the holder keeps its scale.
	/// </summary>
	public void SongSelButtonsBack(){
		for(int i = 0; i < songSelButtons.Length; i++){
			iTween.ScaleTo(songSelButtons[i], iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", 0,
			                                   "easetype", iTween.EaseType.linear,"islocal", true));
		}
	}
}
