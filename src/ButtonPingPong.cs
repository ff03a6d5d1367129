/*
 * One second after Start, this loops the object's x and y scale between its current size and 1.1,
 * with an elastic ease.
 */
using UnityEngine;


public class ButtonPingPong : MonoBehaviour {
	
	void Start()
	{
		Invoke("PingPong",1f);
	}
	
	void PingPong()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1 , "y", 1.1 , "looptype", iTween.LoopType.pingPong,"easetype", iTween.EaseType.easeInElastic));
	}
	
}
