/*
 * Shows one weapon preview and one gear preview at a time in the weapons scene, driven by UI
 * buttons. Each handler sets every object in its group directly, so the result depends only on the
 * last button pressed, not on the state before it. The six-gun group and the three-gear group are
 * handled separately. Before the first press, visibility is whatever the objects start with.
 */
using UnityEngine;
public class WeaponsMenu : MonoBehaviour {


    //This Script is for WeaponsScene, we are setting arse active and inactive for WeaPans and Gear Menu
    public GameObject Gun1;
    public GameObject Gun2;
    public GameObject Gun3;
    public GameObject Gun4;
    public GameObject Gun5;
    public GameObject Gun6;
    public GameObject Gear1;
    public GameObject Gear2;
    public GameObject Gear3;

    /// <summary>
    /// Activates Gun1 and deactivates the other five guns, so only one gun is visible afterwards;
    /// the gear objects are left alone.
    /// </summary>
    public void Gun1ButtonPressed()
    {
        Gun1.gameObject.SetActive(true);
        Gun2.gameObject.SetActive(false);
        Gun3.gameObject.SetActive(false);
        Gun4.gameObject.SetActive(false);
        Gun5.gameObject.SetActive(false);
        Gun6.gameObject.SetActive(false);
    }
    public void Gun2ButtonPressed()
    {
        // Each gun button differs only in which object gets true; because every object is set
        // directly, pressing the same button twice changes nothing.
        Gun1.gameObject.SetActive(false);
        Gun2.gameObject.SetActive(true);
        Gun3.gameObject.SetActive(false);
        Gun4.gameObject.SetActive(false);
        Gun5.gameObject.SetActive(false);
        Gun6.gameObject.SetActive(false);


    }
    public void Gun3ButtonPressed()
    {
        Gun1.gameObject.SetActive(false);
        Gun2.gameObject.SetActive(false);
        Gun3.gameObject.SetActive(true);
        Gun4.gameObject.SetActive(false);
        Gun5.gameObject.SetActive(false);
        Gun6.gameObject.SetActive(false);


    }
    public void Gun4ButtonPressed()
    {
        Gun1.gameObject.SetActive(false);
        Gun2.gameObject.SetActive(false);
        Gun3.gameObject.SetActive(false);
        Gun4.gameObject.SetActive(true);
        Gun5.gameObject.SetActive(false);
        Gun6.gameObject.SetActive(false);


    }
    public void Gun5ButtonPressed()
    {
        Gun1.gameObject.SetActive(false);
        Gun2.gameObject.SetActive(false);
        Gun3.gameObject.SetActive(false);
        Gun4.gameObject.SetActive(false);
        Gun5.gameObject.SetActive(true);
        Gun6.gameObject.SetActive(false);


    }
    public void Gun6ButtonPressed()
    {
        Gun1.gameObject.SetActive(false);
        Gun2.gameObject.SetActive(false);
        Gun3.gameObject.SetActive(false);
        Gun4.gameObject.SetActive(false);
        Gun5.gameObject.SetActive(false);
        Gun6.gameObject.SetActive(true);


    }


    //GEAR Menu Buttons
    public void Gear1ButtonPressed()
    {

        // Gear buttons follow the same rule over the three gear objects and leave whichever gun is
        // showing as it is.
        Gear1.gameObject.SetActive(true);
        Gear2.gameObject.SetActive(false);
        Gear3.gameObject.SetActive(false);
    }
    public void Gear2ButtonPressed()
    {
        Gear1.gameObject.SetActive(false);
        Gear2.gameObject.SetActive(true);
        Gear3.gameObject.SetActive(false);

    }
    public void Gear3ButtonPressed()
    {
        Gear1.gameObject.SetActive(false);
        Gear2.gameObject.SetActive(false);
        Gear3.gameObject.SetActive(true);

    }
}
