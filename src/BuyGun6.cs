/*
 * Runs the shop entry for one gun whose sold state is stored in the PlayerPrefs key IsGunSold6.
 * Start shows the owned layout when that key is already 1. Update enables the buy button only
 * while the player can afford the gun and it is unsold. buyGun takes the price, marks the gun
 * sold, saves, and swaps the layout after a short delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BuyGun6 : MonoBehaviour {

	public int WeaponPrice;
	public int IsGunSold;
	public Button BuyButton;
	public GameObject EquipText;
	public Text priceText;
	public GameObject priceTextGameObject;
	public GameObject LockPanal;
	void Start () {

		priceText.text = "Price: " + WeaponPrice;

		SavedVariables.Load ();

		// A missing key reads as 0, so a gun that was never bought counts as unsold.
		IsGunSold = PlayerPrefs.GetInt ("IsGunSold6");


		if (IsGunSold == 1) {
			
			BuyButton.gameObject.SetActive (false);
			EquipText.gameObject.SetActive (true);
			priceTextGameObject.gameObject.SetActive(false);
			LockPanal.gameObject.SetActive (false);
		}
	}

	void Update ()
	{
		priceText.text = "Price: " + WeaponPrice;
		// The flag is read again every frame, so the button turns off on the frame after buyGun
		// writes 1.
		IsGunSold = PlayerPrefs.GetInt ("IsGunSold6");
		if (Variables.playerMoney >= WeaponPrice && IsGunSold == 0) {
			BuyButton.interactable = true;

		} else {
			BuyButton.interactable = false;
		}
	}
	public void buyGun()
	{
		Variables.playerMoney -= WeaponPrice;
		PlayerPrefs.SetInt ("IsGunSold6", 1);
		StartCoroutine (WaitTToClick ());
		SavedVariables.SaveVariables ();
	}
	IEnumerator WaitTToClick()
	{
		yield return new WaitForSeconds (0.1f);
		BuyButton.gameObject.SetActive (false);
		EquipText.gameObject.SetActive (true);
		priceTextGameObject.gameObject.SetActive(false);
		LockPanal.gameObject.SetActive (false);
	}
}
