/*
 * A repeatable health-pack purchase: buyGear raises Variables.totalHealthPacks by one, deducts
 * WeaponPrice and saves. Update refreshes both labels and enables the button whenever money is at
 * least the price, without checking "IsGearSold3".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class BuyGear3 : MonoBehaviour {

	[HideInInspector]

	public int WeaponPrice;
	public int IsGearSold;
	public Button BuyButton;
	public GameObject EquipText;
	public Text priceText;
	public Text TotalBoughtText;

	// Use this for initialization
	void Start () 
	{
		priceText.text = "Price: "+WeaponPrice;
		SavedVariables.Load ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		TotalBoughtText.text = "Health Packs = "+Variables.totalHealthPacks;
		// Unlike Start's one-time write, this keeps the label in step with WeaponPrice every
		// frame.
		priceText.text = "Price: "+WeaponPrice;

		IsGearSold = PlayerPrefs.GetInt ("IsGearSold3");

		if(Variables.playerMoney>=WeaponPrice)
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
		Variables.totalHealthPacks++;
		Variables.playerMoney-=WeaponPrice;
		// The flag is set to 1 on each purchase, but the count shown comes from totalHealthPacks.
		PlayerPrefs.SetInt ("IsGearSold3", 1);
		EquipText.gameObject.SetActive (true);
		SavedVariables.SaveVariables ();
	}

}
