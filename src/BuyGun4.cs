/*
 * Handles the one-time purchase of gun 4 through the "IsGunSold4" PlayerPrefs flag. Start does not
 * set the price label, so the text first appears on the first Update. After that, Update rewrites
 * it and re-evaluates the button each frame. Buying deducts the price, stores the flag and saves,
 * followed by a delayed switch to the owned layout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class BuyGun4 : MonoBehaviour {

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
		SavedVariables.Load ();

		// A missing key reads as 0, so a fresh install starts with the gun unowned.
		IsGunSold = PlayerPrefs.GetInt ("IsGunSold4");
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

		IsGunSold = PlayerPrefs.GetInt ("IsGunSold4");
		// Both conditions must hold: for example, 2000 money against a price of 1500 enables the
		// button only while the flag is 0.
		if(Variables.playerMoney>=WeaponPrice && IsGunSold == 0)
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
		Variables.playerMoney-=WeaponPrice;
		// This is written before the coroutine starts, so the next Update already disables the
		// button during the 0.1 s wait.
		PlayerPrefs.SetInt ("IsGunSold4", 1);
		StartCoroutine (WaitTToClick());

		SavedVariables.SaveVariables ();
	}

	IEnumerator WaitTToClick()
	{
		yield return new WaitForSeconds (0.1f);
		BuyButton.gameObject.SetActive (false);
		EquipText.gameObject.SetActive (true);
		priceTextGameObject.gameObject.SetActive (false);
		LockPanal.gameObject.SetActive (false);
	}
}
