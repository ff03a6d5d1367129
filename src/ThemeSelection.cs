/*
 * Moves the camera back to its saved pose and restores the UI. PadPosition tweens the local
 * position and angles linearly over 1.5 s, and at once enables the Canvas on the object named UI
 * and deactivates All_Set.
 */
using UnityEngine;

public class ThemeSelection : MonoBehaviour {
public GameObject All_Set;
public GameObject myCamera;

public static ThemeSelection mee;
	Vector3 camPos, camAngles;

	void Start () {
		mee = this;
		// Where the camera stands over the pads, so PadPosition can take it back after a replay.
		camPos = myCamera.transform.localPosition;
		camAngles = myCamera.transform.localEulerAngles;
	}

	public void PadPosition(){
		iTween.MoveTo(myCamera, iTween.Hash("x", camPos.x, "y", camPos.y, "z", camPos.z, "time", 1.5f,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));
		iTween.RotateTo(myCamera, iTween.Hash("x", camAngles.x, "y", camAngles.y, "z", camAngles.z, "time", 1.5f,
		                                   "easetype", iTween.EaseType.linear,"islocal", true));
		// GameObject.Find sees only active objects, so an inactive or missing UI object ends in a
		// NullReferenceException.
		GameObject.Find("UI").GetComponent<Canvas>().enabled=true;
		All_Set.SetActive(false);
	}
}
