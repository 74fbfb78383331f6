/*
 * Drives the health-pack button. On every frame it finds the player's FPSPlayer through the main
 * camera's CameraControl. It enables the button only while packs remain and hit points are below
 * 100, and it shows the pack count. addhealth heals by 100, spends one pack and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthButton_Script : MonoBehaviour {
	public Button HealthButton;
	public Text RemainingHealthPacks;
	FPSPlayer FPSPlayerComponent;


	void Start () {
		FPSPlayerComponent = Camera.main.transform.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>();
            // Start checks only the pack count. Update adds the hit-point check from the first
            // frame on.
            if (Variables.totalHealthPacks <= 0)
            {
                HealthButton.interactable = false;
            }
            else
            {
                HealthButton.interactable = true;
            }
        }

	public void Update()
	{
		FPSPlayerComponent = Camera.main.transform.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>();
            // For example, 2 packs at 100 hit points disables the button, 2 packs at 40 enables
            // it, and 0 packs disables it at any health.
            if (Variables.totalHealthPacks <= 0 || FPSPlayerComponent.hitPoints >= 100)
            {
                HealthButton.interactable = false;
            }
            else
            {
                HealthButton.interactable = true;
            }
        RemainingHealthPacks.text = "" + Variables.totalHealthPacks;
	}
    public void addhealth()
    {
        FPSPlayerComponent.HealPlayer (100);
		Variables.totalHealthPacks -= 1;
		SavedVariables.SaveVariables ();
	}
}
