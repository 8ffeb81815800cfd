using UnityEngine;

public class sceneGunsController : MonoBehaviour {

	// The gun shown in the mission's weapon box, 1 to 5; sceneEquipButton equips this one.
	public static int gunno = 1;
	// Whether the weapon box is open; closeButton clears it.
	public static bool weaponbox = true;
}
