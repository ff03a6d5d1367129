/*
 * Shows and hides the option holder and its buttons by scale tweens. Start keeps the instance in
 * the static mee so that other scripts can reach it.
 */
using UnityEngine;

public class Option_UITween : MonoBehaviour{
public GameObject optionHolder;
public GameObject[] optionButtons;

public static Option_UITween mee;

	void Start () {
		mee = this;
	}

	public void OptionButtonsFront(){
		iTween.ScaleTo(optionHolder, iTween.Hash("x", 1, "y", 1, "time", 0.1f, "delay", 0,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));
		// The buttons follow once the panel is in.
		for(int i = 0; i < optionButtons.Length; i++){
			iTween.ScaleTo(optionButtons[i], iTween.Hash("x", 1, "y", 1, "time", 0.2f, "delay", 0.1f,
			                                   "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		}
	}

	/// <summary>
	/// Only the buttons shrink to 0, in 0.1 s; the holder keeps its scale here.
	/// </summary>
	public void OptionButtonsBack(){
		for(int i = 0; i < optionButtons.Length; i++){
			iTween.ScaleTo(optionButtons[i], iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", 0,
			                                   "easetype", iTween.EaseType.linear,"islocal", true));
		}
	}
}
