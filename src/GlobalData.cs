using UnityEngine;
using System.Collections.Generic;

public class GlobalData : MonoBehaviour {
	//Music Number record;
	public static Dictionary<int,int> MyMusicRecord = new Dictionary<int,int>();
	// Use this for initialization
	void Start () {
	}

public void StoreMusic(int TuneNum,int delyNum){
		// Add throws on a TuneNum already stored, so each tune number is recorded once.
		MyMusicRecord.Add(TuneNum,delyNum);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
