using UnityEngine;

public class GameEnums : MonoBehaviour {

	public static string isShareInt = "isShareInt";
	public static string isShareStr = "isShareStr";

	/// <summary>
	/// These strings are PlayerPrefs keys, so changing one loses data already saved under it.
	/// </summary>
	public static string isRateme = "israteme";//is rate me implement or not
	public static string isShare = "isshare";//is share implement or not
	public static string ispagecount="ispagecount";//count the number of page
	public static string AudioSave = "AudioSave";
	// Use this for initialization
	void Start () {
		Debug.Log("gameenum");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
