// Stand-in for gameConfigs, the ad and store service (plain stand-in): no ad or store page is shown
// here, and each call says so.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const int MENU_page = 0, INGAME_page = 1, LEVELFAIL_page = 2, LEVELCOMPLETE_page = 3;
	static readonly string[] pages = { "MENU_page", "INGAME_page", "LEVELFAIL_page", "LEVELCOMPLETE_page" };

	public static gameConfigs mee;

	void Awake()
	{
		mee = this;
	}

	public void runActions(int page, int count)
	{
		Debug.Log("gameConfigs: no ad page is shown here (" + pages[page] + ")");
	}

	public static void moreGames()
	{
		Debug.Log("gameConfigs: no more-games page is shown here");
	}
}
