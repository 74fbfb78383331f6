/*
 * A shop slot for a one-time purchase whose owned state is the PlayerPrefs int under
 * "IsGearSold1", where 1 means owned and a missing key reads as 0. Start hides the buy button,
 * price label and lock panel and shows the equip label if the flag is already 1. Update re-reads
 * the flag every frame to enable or disable the button. buyGear deducts the price, sets the flag
 * and saves, and the coroutine then applies the same owned layout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class BuyGear1 : MonoBehaviour {


	public int WeaponPrice;
	public int IsGearSold;
	public Button BuyButton;
	public GameObject EquipText;
	public Text priceText;
	public GameObject priceTextGameObject;
	public GameObject LockPanal;

	// Use this for initialization
	void Start () 
	{
		SavedVariables.Load ();

		IsGearSold = PlayerPrefs.GetInt ("IsGearSold1");

		if(IsGearSold == 1)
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
		// The label is rebuilt every frame, so a runtime change to WeaponPrice shows at once.
		priceText.text = "Price: "+WeaponPrice;
		IsGearSold = PlayerPrefs.GetInt ("IsGearSold1");
		// With money 500 and price 300, the button is enabled while the flag is 0. Once the flag
		// becomes 1 it stays disabled, whatever money is left.
		if(Variables.playerMoney>=WeaponPrice && IsGearSold==0)
		{
			BuyButton.interactable = true;
		}
		else
		{
			BuyButton.interactable = false;
		}

	}

	public void buyGear()
	{
		// The balance is not checked here; the only gate is Update's interactable state.
		Variables.playerMoney-=WeaponPrice;
		PlayerPrefs.SetInt ("IsGearSold1", 1);
		StartCoroutine (WaitTToClick());
		SavedVariables.SaveVariables ();
	}

	IEnumerator WaitTToClick()
	{
		// The controls stay visible for 0.1 s after the click, then switch to the owned layout
		// used in Start.
		yield return new WaitForSeconds (0.1f);
		BuyButton.gameObject.SetActive (false);
		EquipText.gameObject.SetActive (true);
		priceTextGameObject.gameObject.SetActive (false);
		LockPanal.gameObject.SetActive (false);
	}

}
