/*
 * Shows the shared grenade count on every frame. One second after Start, it finds the player's
 * weapon whose weaponNumber matches this one and adds the grenade count to that weapon's ammo. The
 * weapon is reached through the main camera's CameraControl, then PlayerWeapons in its children,
 * then a scan of weaponOrder.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Gernade_Script : MonoBehaviour {
	public Text RemainingGrenades;
	GameObject weaponObj;
	[Tooltip("The number that corresponds with this weapon's index in the PlayerWeapons script weaponOrder array.")]
	public int weaponNumber = 10;
	WeaponBehavior WeaponBehaviorComponent;
	PlayerWeapons PlayerWeaponsComponent;
	// Use this for initialization
	void Start () {
		StartCoroutine (GetGernadeammo ());
	}
	
	// Update is called once per frame
	void Update () {
		RemainingGrenades.text = "" + Variables.totalGernades;
	}

	IEnumerator GetGernadeammo() {
		yield return new WaitForSeconds(1.0f);
		weaponObj = Camera.main.transform.GetComponent<CameraControl>().weaponObj;
		PlayerWeaponsComponent = weaponObj.GetComponentInChildren<PlayerWeapons>();
		// The scan stops at the first entry with a matching number, so later entries with the same
		// number are ignored.
		for (int i=0; i < PlayerWeaponsComponent.weaponOrder.Length; i++) {
			if (PlayerWeaponsComponent.weaponOrder[i].GetComponent<WeaponBehavior>().weaponNumber == weaponNumber) {
				weaponObj = PlayerWeaponsComponent.weaponOrder[i];
				WeaponBehaviorComponent = weaponObj.GetComponent<WeaponBehavior>();
				break;
			}
		}
		// This adds to the ammo the weapon already holds rather than replacing it. For example, 3
		// ammo plus 2 grenades gives 5.
		WeaponBehaviorComponent.ammo += Variables.totalGernades;
	}
}
