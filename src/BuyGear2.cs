/*
 * A repeatable purchase: each buyGear call adds one to Variables.totalGernades and deducts
 * WeaponPrice. The button is enabled whenever money covers the price, and the "IsGearSold2" flag
 * does not affect it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class BuyGear2 : MonoBehaviour {

	/// <summary>
	/// This keeps WeaponPrice out of the Inspector, so its value comes from its default or from
	/// code.
	/// </summary>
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
		// The price label is set only once, so later changes to WeaponPrice are not shown.
		priceText.text = "Price: "+WeaponPrice;
		SavedVariables.Load ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		TotalBoughtText.text = "Grenade = "+Variables.totalGernades;

		IsGearSold = PlayerPrefs.GetInt ("IsGearSold2");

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
		// The count is raised again on every call; a second purchase makes it 2.
		Variables.totalGernades++;
		Variables.playerMoney-=WeaponPrice;
		PlayerPrefs.SetInt ("IsGearSold2", 1);
		EquipText.gameObject.SetActive (true);
		SavedVariables.SaveVariables ();
	}

}
