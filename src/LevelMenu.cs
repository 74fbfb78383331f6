/*
 * Controls the level-select screen. Start unlocks level buttons and hides mission locks according
 * to the LevelPassed preference, which LevelManager raises when a level is won. Each MissionNClick
 * handler shows its mission's side panel and hides the other four. ChangeToScene and SetStyle pass
 * the chosen scene and loading prefab name to LO_LoadingScreen. resetPlayerPrefs disables levels 2
 * to 5 and deletes every saved preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelMenu : MonoBehaviour 
{

	public Button level01Button;
	public Button level02Button;
	public Button level03Button;
	public Button level04Button;
	public Button level05Button;

	public GameObject Mission1Lock;
	public GameObject Mission2Lock;
	public GameObject Mission3Lock;
	public GameObject Mission4Lock;
	public GameObject Mission5Lock;

	public GameObject Mission1SidePanal;
	public GameObject Mission2SidePanal;
	public GameObject Mission3SidePanal;
	public GameObject Mission4SidePanal;
	public GameObject Mission5SidePanal;
	/// <summary>
	/// This is the highest build index of a won level. It reads as 0 when the key has never been
	/// set.
	/// </summary>
	int levelPassed;

	void Start () 
	{
		// Mission 1 is always open: its lock is hidden and its button is never disabled here.
		Mission1Lock.gameObject.SetActive (false);

		levelPassed = PlayerPrefs.GetInt ("LevelPassed");
		// Levels 2 to 5 all start disabled, so each case in the switch only has to turn on the
		// levels that have been reached.
		level02Button.interactable = false;
		level03Button.interactable = false;
		level04Button.interactable = false;
		level05Button.interactable = false;


		// Each case unlocks levels 2 through its value. For example, LevelPassed 3 enables levels
		// 2 and 3 and leaves 4 and 5 locked. Values that match no case, such as 0, 1 or anything
		// above 5, leave only level 1 open.
		switch (levelPassed) 
		{
		case 2:
			level02Button.interactable = true;
				Mission2Lock.gameObject.SetActive(false);


			break;
		case 3:
			
				level02Button.interactable = true;
				level03Button.interactable = true;

			Mission2Lock.gameObject.SetActive(false);
			Mission3Lock.gameObject.SetActive(false);
				
			break;
		case 4:
			level02Button.interactable = true;
			level03Button.interactable = true;
			level04Button.interactable = true;

			Mission2Lock.gameObject.SetActive(false);
			Mission3Lock.gameObject.SetActive(false);
			Mission4Lock.gameObject.SetActive (false);
				
			break;
		case 5:
			level02Button.interactable = true;
			level03Button.interactable = true;
			level04Button.interactable = true;
			level05Button.interactable = true;

			Mission2Lock.gameObject.SetActive(false);
			Mission3Lock.gameObject.SetActive(false);
			Mission4Lock.gameObject.SetActive (false);
			Mission5Lock.gameObject.SetActive (false);
				
			break;
		}
	
}

	public void ChangeToScene (string sceneName)
	{
		LO_LoadingScreen.LoadScene (sceneName);
	}
	public void SetStyle(string prefabToLoad){
	LO_LoadingScreen.prefabName = prefabToLoad;
	}
	public void Mission1Click()
	{
		// Each click handler sets all five side panels, so exactly one stays visible whatever was
		// shown before.
		Mission1SidePanal.gameObject.SetActive (true);
		Mission2SidePanal.gameObject.SetActive (false);
		Mission3SidePanal.gameObject.SetActive (false);
		Mission4SidePanal.gameObject.SetActive (false);
		Mission5SidePanal.gameObject.SetActive (false);
	}
	public void Mission2Click()
	{
		Mission1SidePanal.gameObject.SetActive (false);
		Mission2SidePanal.gameObject.SetActive (true);
		Mission3SidePanal.gameObject.SetActive (false);
		Mission4SidePanal.gameObject.SetActive (false);
		Mission5SidePanal.gameObject.SetActive (false);
	}
	public void Mission3Click()
	{
		Mission1SidePanal.gameObject.SetActive (false);
		Mission2SidePanal.gameObject.SetActive (false);
		Mission3SidePanal.gameObject.SetActive (true);
		Mission4SidePanal.gameObject.SetActive (false);
		Mission5SidePanal.gameObject.SetActive (false);
	}
	public void Mission4Click()
	{
		Mission1SidePanal.gameObject.SetActive (false);
		Mission2SidePanal.gameObject.SetActive (false);
		Mission3SidePanal.gameObject.SetActive (false);
		Mission4SidePanal.gameObject.SetActive (true);
		Mission5SidePanal.gameObject.SetActive (false);
	}
	public void Mission5Click()
	{
		Mission1SidePanal.gameObject.SetActive (false);
		Mission2SidePanal.gameObject.SetActive (false);
		Mission3SidePanal.gameObject.SetActive (false);
		Mission4SidePanal.gameObject.SetActive (false);
		Mission5SidePanal.gameObject.SetActive (true);
	}
	public void resetPlayerPrefs()
	{
		// Only the buttons are disabled here; the mission lock images keep their current state.
		level02Button.interactable = false;
		level03Button.interactable = false;
		level04Button.interactable = false;
		level05Button.interactable = false;

		// DeleteAll removes every key, including LevelPassed and the IsGunSold and IsGearSold
		// flags, so afterwards guns and gear read as 0 and show as locked.
		PlayerPrefs.DeleteAll ();
	}




}
