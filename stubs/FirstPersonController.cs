// Replacements for the classes of the first-person controller asset that the game is built on,
// which can't be had: only the members that the game's scripts use.
using System;
using UnityEngine;

public class CameraControl : MonoBehaviour
{
	public GameObject playerObj;
	public GameObject weaponObj;
}

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;

	/// <summary>Heals by the amount, never past full health (100).</summary>
	public void HealPlayer(float healAmt)
	{
		hitPoints = Math.Min(hitPoints + healAmt, 100);
	}
}

public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weaponOrder;
}

public class WeaponBehavior : MonoBehaviour
{
	public int weaponNumber;
	public int ammo;
}
