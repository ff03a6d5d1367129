// Stand-in for FBMainMenu, the Facebook share service (plain stand-in): sharing is not available here.
using UnityEngine;

public class FBMainMenu
{
	public static readonly FBMainMenu Instance = new FBMainMenu();

	public void ShareLevelCompleteNormal()
	{
		Debug.Log("FBMainMenu: sharing is not available here");
	}
}
