/*
 * Plays the object's AudioSource on every pointer down. Unlike GreenButton, it does not check
 * clickOnDrums. The static mee refers to whichever instance ran Start last.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OrangeButton : MonoBehaviour, IPointerDownHandler
{
    AudioSource myAudioSource;
    public int clickValue;
    public static OrangeButton mee;
    public AudioClip whiteSound;

    // Use this for initialization    
    void Start()
    {
		
        mee = this;
        myAudioSource = GetComponent<AudioSource>();

    }


	public void OrangeBtnClick()
	{
		        myAudioSource.Play();
	}
	
    public void OnPointerDown(PointerEventData eventData)
    {
		Debug.Log("pointerdown");
        OrangeBtnClick();
    }

}
