/*
 * A one-time gun purchase tracked by the PlayerPrefs flag "IsGunSold1", using the same
 * owned-layout, per-frame gating and delayed-hide flow as the other buy slots. The class also
 * holds button handlers that change shared state directly: marking gun 1 equipped, wiping all
 * PlayerPrefs, adding or removing fixed sums of money, and zeroing several saved values. Each
 * money handler saves immediately.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class BuyGun1 : MonoBehaviour {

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
		// The price is written once, so a later change to WeaponPrice is not shown.
		priceText.text = "Price: "+WeaponPrice;
		SavedVariables.Load ();

		IsGunSold = PlayerPrefs.GetInt ("IsGunSold1");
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
		IsGunSold = PlayerPrefs.GetInt ("IsGunSold1");
		if(Variables.playerMoney>=WeaponPrice && IsGunSold ==0)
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
		PlayerPrefs.SetInt ("IsGunSold1", 1);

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

	public void Gun1Equiped()
	{
		// The key is only written here; nothing in this class reads it.
		PlayerPrefs.SetInt ("IsGun1Equiped", 1);
	}

	public void ResetButton()
	{
		// Every PlayerPrefs key is erased, including all sold flags, while the static Variables
		// keep their in-memory values.
		PlayerPrefs.DeleteAll ();
	}

	public void AddMoney()
	{
		Variables.playerMoney += 10000;
		SavedVariables.SaveVariables ();
	}

	public void ReduceMoney()
	{
		// There is no floor here: a balance of 3000 becomes -2000.
		Variables.playerMoney -= 5000;
		SavedVariables.SaveVariables ();
	}

	public void ReduceHealth()
	{
		// Despite the name, this zeroes health packs, both control values and money, then saves.
		Variables.totalHealthPacks = 0;
		Variables.SensitivityValue = 0f;
		Variables.SmoothnessValue = 0f;
		Variables.playerMoney = 0;
		SavedVariables.SaveVariables ();
	}

}
