/*
 * Start acts only when the PlayerPrefs key IsGunSold2 is 1. It then hides the lock image, enables
 * the button and shows the equipped label. For any other value, the lock and button keep whatever
 * state the scene gave them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class GunEquip2 : MonoBehaviour {

	public GameObject LockImage;
	public GameObject EquipedText;
	public Button GunButton;
    public int IsGunEquiped;

    void Start ()
    {
        IsGunEquiped = PlayerPrefs.GetInt ("IsGunSold2");
        if (IsGunEquiped == 1)
        {
            LockImage.gameObject.SetActive (false);
            GunButton.interactable = true;
            EquipedText.gameObject.SetActive(true);
		}
	}

	public void ShowEquipedText()
	{
		
	}
}
