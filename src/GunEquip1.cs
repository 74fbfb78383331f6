/*
 * At Start, unlocks a gun button when the PlayerPrefs key IsGunSold1 is 1 by hiding the lock image
 * and enabling the button. Any other value, including a missing key read as 0, shows the lock and
 * disables the button. ShowEquipedText reveals the equipped label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunEquip1 : MonoBehaviour {

	public GameObject LockImage;
	public GameObject EquipedText;
	public Button GunButton;
	public int IsGunEquiped;
	// Use this for initialization
	void Start () {

		IsGunEquiped = PlayerPrefs.GetInt ("IsGunSold1");
		if (IsGunEquiped == 1) {

			LockImage.gameObject.SetActive (false);
			GunButton.interactable = true;

		} else {

			LockImage.gameObject.SetActive (true);
			GunButton.interactable = false;
		} 


	}
	public void ShowEquipedText()
	{
		EquipedText.gameObject.SetActive (true);
	}


}
