/*
 * A shop slot for gun 2 that always shows as owned, because Start writes 1 to "IsGunSold2" before
 * reading it back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class BuyGun2 : MonoBehaviour {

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


		// Because the flag is set before it is read, the owned branch below runs on every start.
		PlayerPrefs.SetInt ("IsGunSold2", 1);
		IsGunSold = PlayerPrefs.GetInt ("IsGunSold2");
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
		IsGunSold = PlayerPrefs.GetInt ("IsGunSold2");
		// The flag is always 1 after Start, so the button is disabled every frame regardless of
		// money.
		if(Variables.playerMoney>=WeaponPrice && IsGunSold == 0)
		{
			BuyButton.interactable = true;
		}
		else
		{
			BuyButton.interactable = false;
		}

	}

	/// <summary>
	/// This method has no body, so calling it changes neither money nor the flag.
	/// </summary>
	public void buyGun()
	{
	}

}
