/*
 * Cycles a pitch step from -5 to 10 on each press, shows it in a Text, plays a clip once through
 * this GameObject's AudioSource and then sets that source's pitch from a fixed table.
 */
using UnityEngine.UI;
using UnityEngine;

public class PitchTest : MonoBehaviour {
	AudioSource myAudioSource;
	public AudioClip myAudioClip;
	public Text myText;
	int textInt;
	GameObject pitchC;
	int index;
	/// <summary>
	/// myAudioSource is assigned only here, so PitchBtn depends on Start having run.
	/// </summary>
	void Start () {
		myText.text = textInt.ToString ();
		myAudioSource = GetComponent<AudioSource> ();
	}

	/// <summary>
	/// Wrap example: at 10 a press gives 11, which is at once replaced by -5, so pitch becomes 0.4;
	/// from step 0 upward the table climbs from 1 to 3 at step 10.
	/// </summary>
	public void PitchBtn(){
		textInt = textInt + 1;
		myText.text = textInt.ToString ();
		if (textInt == 11) {
			textInt = -5;
			myText.text = textInt.ToString ();
		}



		GameObject[] gameobjects = GameObject.FindGameObjectsWithTag ("SoundTag");
		for (int i = 0; i < gameobjects.Length; i++) {
			gameobjects [i] = gameobjects [i].GetComponent<GameObject> ();
			Debug.Log ("jordan");
		}
		Debug.Log ("gameobjects::" + gameobjects.Length);



		myAudioSource.PlayOneShot (myAudioClip, 1f);
		if (textInt == 0) {
			myAudioSource.pitch = 1f;
		}
		if (textInt == 1) {
			myAudioSource.pitch = 1.2f;
			Debug.Log ("Play");

		}
		if (textInt == 2) {
			myAudioSource.pitch = 1.3f;
		}
		if (textInt == 3) {
			myAudioSource.pitch = 1.4f;
		}
		if (textInt == 4) {
			myAudioSource.pitch = 1.6f;
		}
		if (textInt == 5) {
			myAudioSource.pitch = 1.8f;
		}
		if (textInt == 6) {
			myAudioSource.pitch = 2f;
		}
		if (textInt == 7) {
			myAudioSource.pitch = 2.2f;
		}
		if (textInt == 8) {
			myAudioSource.pitch = 2.4f;
		}
		if (textInt == 9) {
			myAudioSource.pitch = 2.6f;
		}
		if (textInt == 10) {
			myAudioSource.pitch = 3f;
		}
		if (textInt == -5) {
			myAudioSource.pitch = 0.4f;
		}

		if (textInt == -4) {
			myAudioSource.pitch = 0.5f;
		}
		if (textInt == -3) {
			myAudioSource.pitch = 0.6f;
		}
		if (textInt == -2) {
			myAudioSource.pitch = 0.8f;
		}
		if (textInt == -1) {
			myAudioSource.pitch = 0.9f;
		}
	}
}
