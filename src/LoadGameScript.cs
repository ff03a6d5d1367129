/*
 * Loading-screen logic. Two seconds after Start, it begins an async load of the scene named in the
 * static levelName, which MenuButtonEventHandler.loadGame sets before opening this scene. Scene
 * activation is held back until Update sees progress reach 0.85, while a progress-bar material and
 * a percent label track the load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadGameScript : MonoBehaviour {

	int PercentageVale;


	AsyncOperation _async;

	bool ChangeScene;
	float timerVal;

    [SerializeField]
    private Text _loadingText;

    [SerializeField]
    private Material _ProgressBar;

    private float targeTimer = 1f;

    [SerializeField]
    private bool IsRestMenuAnimation = false;

    public static string levelName = string.Empty;
	
	
	void Start () 
	{
		
		ChangeScene = false;
		
		timerVal = 0;
		_loadingText.text="0 %";
		Invoke("LoadNextScene",2f);
		_ProgressBar.SetInt("_Progress", 0);
		
	}
	
	void LoadNextScene()
    {
        StartCoroutine(LoadLevelAsync());
    }
    IEnumerator LoadLevelAsync()
    {
        // With an empty name nothing loads, _async stays null, and Update leaves the screen at 0
        // %.
        if (levelName == string.Empty)
            yield break;

        _async = Application.LoadLevelAsync(levelName);
		
		_async.allowSceneActivation = false;
		
        
		
		yield return _async;
    }
	
	
	void Update () 
	{
		if(!ChangeScene && _async!=null)
		{
			if (_async.progress >= 0.85f)
			{
				_async.allowSceneActivation = true;
				ChangeScene=true;
			
			}	
		
		 _ProgressBar.SetFloat("_Progress", _async.progress);
		 // Progress is truncated to a whole percent, e.g. 0.857 shows as 85 %.
		 _loadingText.text =((int)(_async.progress*100)).ToString()+ " %";
		
		}
		
	}
	
	
}
