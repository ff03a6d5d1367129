using UnityEngine;

public class SwipeScript : MonoBehaviour {
	// While true, MenuCamera takes no input and does not move.
	public static bool canControl = false;
}
