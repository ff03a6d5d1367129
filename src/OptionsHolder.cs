/*
 * Holds four private click handlers, all empty, so it has no behavior.
 */
using UnityEngine;

public class OptionsHolder : MonoBehaviour {

	 
	void SettingsClick()
	{
		
		
	}
	
	void RateClick()
	{
		
		
	}
	
	void ShareClick()
	{
		
	
	}
	
	void CloseClick()	
	{
	}
}
