/*
 * A one-time purchase slot for gun 3 under the PlayerPrefs key "IsGunSold3". Start applies the
 * owned layout if the flag is already 1. Update keeps the price label current and enables the
 * button only while money covers the price and the flag is 0. buyGun deducts the price, sets the
 * flag, saves, and then hides the controls after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class BuyGun3 : MonoBehaviour {

	public int WeaponPrice;

	public int IsGunSold;
	public Button BuyButton;
	public GameObject EquipText;
	public Text priceText;
	public GameObject priceTextGameObject;
	public GameObject LockPanal;

	// Use this for initialization
	void Start () 
	{
		priceText.text = "Price: "+WeaponPrice;
		SavedVariables.Load ();

		IsGunSold = PlayerPrefs.GetInt ("IsGunSold3");
		if(IsGunSold == 1)
		{
			BuyButton.gameObject.SetActive (false);
			EquipText.gameObject.SetActive (true);
			priceTextGameObject.gameObject.SetActive (false);
			LockPanal.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		priceText.text = "Price: "+WeaponPrice;

		IsGunSold = PlayerPrefs.GetInt ("IsGunSold3");
		// With money 1000 and price 1000 the button is enabled, because the comparison is
		// inclusive; with 999 it is disabled.
		if(Variables.playerMoney>=WeaponPrice && IsGunSold==0)
		{
			BuyButton.interactable = true;
		}
		else
		{
			BuyButton.interactable = false;
		}

	}

	public void buyGun()
	{
		// The subtraction happens without a balance check, relying on the disabled button to
		// prevent overdraft.
		Variables.playerMoney-=WeaponPrice;
		PlayerPrefs.SetInt ("IsGunSold3", 1);

		StartCoroutine (WaitTToClick());

		SavedVariables.SaveVariables ();
	}

	IEnumerator WaitTToClick()
	{
		// Only the visual switch is delayed by 0.1 s; the flag and the save happen at once in
		// buyGun.
		yield return new WaitForSeconds (0.1f);
		BuyButton.gameObject.SetActive (false);
		EquipText.gameObject.SetActive (true);
		priceTextGameObject.gameObject.SetActive (false);
		LockPanal.gameObject.SetActive (false);
	}

}
