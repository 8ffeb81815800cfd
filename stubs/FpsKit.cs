// Stand-in for the FPS player kit (outside code, not to be had here): only the members that the
// scripts touch. The kit's own input, weapons and firing are not rebuilt.
using UnityEngine;

public class InputControl : MonoBehaviour
{
	public bool fireHold;
	public bool selectWeap3Press, selectWeap4Press, selectWeap5Press, selectWeap6Press, selectWeap7Press;
}

public class PlayerWeapons : MonoBehaviour
{
	public int backupWeapon;
}

public class WeaponBehavior : MonoBehaviour
{
	/// <summary>The current weapon's range, in metres.</summary>
	public static float WeaponRange = 100;
}
