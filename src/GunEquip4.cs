/*
 * At Start, unlocks a gun button when the PlayerPrefs key IsGunSold4 is 1 by hiding the lock image
 * and enabling the button. Otherwise it shows the lock and disables the button. ShowEquipedText
 * reveals the equipped label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunEquip4 : MonoBehaviour
{
    public GameObject LockImage;
    public GameObject EquipedText;
    public Button GunButton;
     public int IsGunEquiped;
    void Start()
    {
        // A missing key reads as 0, which falls into the locked branch.
        IsGunEquiped = PlayerPrefs.GetInt ("IsGunSold4");
        if (IsGunEquiped == 1)
        {
            LockImage.gameObject.SetActive (false);
            GunButton.interactable = true;

        }
        else
        {
            LockImage.gameObject.SetActive (true);
            GunButton.interactable = false;
        } 
    }
    public void ShowEquipedText()
    {
        EquipedText.gameObject.SetActive (true);
    }
}
