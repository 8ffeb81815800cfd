using UnityEngine;

public class GunsController : MonoBehaviour {

	// The gun shown in the shop, 1 to 5; BuyWeaponButton buys this one.
	public static int gunno = 1;
}
