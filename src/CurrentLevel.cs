using UnityEngine;

public class CurrentLevel : MonoBehaviour {

	// The campaign page shown, 1 to 4; leftLevelChange and rightLevelChange turn it.
	public static int levelcount = 1;
}
