/*
 * Plays the object's AudioSource on pointer down, but only while PadsController.mee.clickOnDrums
 * is true, so the record-first popup silences it. The static mee points to whichever instance ran
 * Start last.
 */
using UnityEngine;
using UnityEngine.EventSystems;


	public class GreenButton : MonoBehaviour, IPointerDownHandler {
		

	    AudioSource myAudioSource;
		public int clickValue;
	    public static GreenButton mee;
	    public AudioClip whiteSound;

	    void Start()
	    {
		    
	        mee = this;
	        myAudioSource = GetComponent<AudioSource>();
	    }
		
		public void GreenBtnClick()
		{
			myAudioSource.Play();
		}
		
	    public void OnPointerDown(PointerEventData eventData)
	    {
			Debug.Log("pointerdown");
			if(PadsController.mee.clickOnDrums==true)
			{
				GreenBtnClick ();
			}
	    }

		
	}
