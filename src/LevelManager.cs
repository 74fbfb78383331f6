/*
 * Runs one level's HUD, objectives and end-of-level flow. Start resets the static counters and
 * objective flags, then begins fading out the cover image. Each Update rewrites the timer, kill,
 * headshot and money texts, saves, and ticks objectives from the kill count and the objective
 * colliders' static flags. Reaching the end objective fades in and, a second later, shows the won
 * menu, records progress under LevelPassed, shows an ad and pauses. Buttons pause with
 * Time.timeScale 0 and resume with 1; each way out of the level clears playerMoneyGained before
 * saving.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LevelManager : MonoBehaviour {
	public string UrlToShare;
	public GameObject InventoryPanal;
	/// <summary>
	/// Displayed as minutes:seconds after truncation to whole seconds.
	/// </summary>
	public float time;
	/// <summary>
	/// Guards the won sequence so the fade and the won-menu coroutine start only once per load.
	/// Start sets it true.
	/// </summary>
	public bool oneTime ;
	/// <summary>
	/// Shown as the kill count and compared with randomEnimes for objective 1. Start resets it to
	/// 0.
	/// </summary>
	public static int EnimesToKill;
	public static int HeadShots ;
	/// <summary>
	/// Shown in the kill popup as "Kill +N". Start does not reset it.
	/// </summary>
	public static int moneyGainedText ;
	/// <summary>
	/// The kill target for objective 1 and the right-hand number of the enemies text.
	/// </summary>
	public int randomEnimes;
	public Image fadeOutImage;
	public Image fadeInImage;
	public GameObject FadeInImage;
	public GameObject OutOfTime;
	public Text EnimiesText;
	public Text TimeText;

	public Text EnimiesKilledLoseMenuText;
	public Text TimeLoseMenuText;
	public Text HeadShotLoseMenuText;
	public Text LevelNameLoseMenuText;
	public Text MoneyGainedTextLoseMenu;

	public Text EnimiesKilledWonMenuText;
	public Text TimeWonMenuText;
	public Text HeadShotWonMenuText;
	public Text LevelNameWonMenuText;
	public Text MoneyGainedTextWonMenu;

	public Text EnemyKilled_PopUpText;
	public GameObject EnemyKilled_PopUp;
	/// <summary>
	/// The static fields mirror the instance references, are assigned in Start, and can be reached
	/// without an instance.
	/// </summary>
	public static GameObject EnemyKilled_PopUp1;
	public GameObject HeadShotPopUP;
	public static GameObject HeadShotPopUP1;

	public static GameObject LoseMenu1;
	public GameObject LoseMenu;
	public GameObject WonMenu;
	public GameObject PauseMenu;
	public GameObject SettingPanal;
	public GameObject[] EnemySpawner;
	public static LevelManager instance;
	int sceneIndex;
	int levelPassed;
	/// <summary>
	/// The won coroutine toggles it. Start clears it so a reloaded level begins unpaused.
	/// </summary>
	public static bool paused = false;

	public Toggle objective1Toggle;
	public Text objective1Text;
	public Toggle objective2Toggle;
	public Text objective2Text;
	public Toggle objective3Toggle;
	public Text objective3Text;

	/// <summary>
	/// Becomes true once the kill target is met. Only Start clears it.
	/// </summary>
	public static bool isAllEnemyKilled;
	void Start ()
	{
		oneTime = true;
		isAllEnemyKilled = false;
		// Statics persist across scene reloads, so both objective flags are cleared here;
		// otherwise a retry would start with them already complete.
		Objective2Collision_script.Objective2Complete1 = false;
		ObjEndCollision_Script.ObjEndComplete1 = false;
		// The build index serves as the level number that the won coroutine stores under
		// LevelPassed.
		sceneIndex = UnityEngine.SceneManagement.SceneManager.GetActiveScene ().buildIndex;
		levelPassed = PlayerPrefs.GetInt ("LevelPassed");

		SavedVariables.Load ();

		LoseMenu1 = LoseMenu;
		EnemyKilled_PopUp1 = EnemyKilled_PopUp;
		HeadShotPopUP1 = HeadShotPopUP;

		paused = false;
		EnimesToKill = 0;
		HeadShots = 0;
		FadeOut ();
		// The fade-in image starts fully transparent; FadeIn later raises its alpha to 1.
		fadeInImage.canvasRenderer.SetAlpha (0.0f);
	
	}
	void FadeOut()
	{
		// Fades to transparent over three seconds. The false argument makes the fade follow
		// Time.timeScale, so it stalls while the game is paused.
		fadeOutImage.CrossFadeAlpha (0, 3.0f,false);
	}	
	void Update ()
	{
		// Example: time 125.7 truncates to 125, giving minutes 2 and seconds 5, shown as "2:5"
		// because seconds are not zero-padded.
		string minutes = ((int)time / 60).ToString();
		string seconds = ((int)time % 60).ToString(); 

		EnemyKilled_PopUpText.text = "Kill +" + moneyGainedText;

		MoneyGainedTextLoseMenu.text = "" + Variables.playerMoneyGained;
		MoneyGainedTextWonMenu.text = "" + Variables.playerMoneyGained;


		SavedVariables.SaveVariables ();

		EnimiesKilledLoseMenuText.text = "" + EnimesToKill;
		EnimiesKilledWonMenuText.text = "" + EnimesToKill;


		TimeLoseMenuText.text = "" + minutes + ":" + seconds;
		TimeWonMenuText.text = "" + minutes + ":" + seconds;

		HeadShotLoseMenuText.text = "" + HeadShots;
		HeadShotWonMenuText.text = "" + HeadShots;

		LevelNameLoseMenuText.text = "" + MadLevelManager.MadLevel.currentLevelName;
		LevelNameWonMenuText.text = "" + MadLevelManager.MadLevel.currentLevelName;
            
		EnimiesText.text = (EnimesToKill) + " / " + (randomEnimes);
		TimeText.text = minutes + ":" + seconds;

		// The objective text colours update every frame, but oneTime limits the fade and won menu
		// to a single start.
		if (ObjEndCollision_Script.ObjEndComplete1) {

			objective3Toggle.isOn = true;
			objective3Text.color = Color.yellow;
			if (oneTime) {

				oneTime = false;
				FadeIn ();
				StartCoroutine(Co_waitToShowWonMenu());
			}
		}
		if (Objective2Collision_script.Objective2Complete1) {

			objective2Toggle.isOn = true;
			objective2Text.color = Color.yellow;


		}
		// Using >= means overshooting the target still completes objective 1. With randomEnimes at
		// 0, the objective is complete from the first frame.
		if (EnimesToKill >=randomEnimes) {

			objective1Toggle.isOn = true;
			objective1Text.color = Color.yellow;
			isAllEnemyKilled = true;
		}

	}

	IEnumerator Co_waitToShowWonMenu()
	{
		// The wait runs on scaled time and lasts as long as the one-second FadeIn.
		yield return new WaitForSeconds(1f);

		FadeInImage.gameObject.SetActive (false);
		WonMenu.gameObject.SetActive (true);

		// LevelPassed only ever rises. For example, with LevelPassed 4, finishing scene 3 leaves
		// it at 4.
		if (levelPassed < sceneIndex) {
			PlayerPrefs.SetInt ("LevelPassed", sceneIndex);
		}
		UnityAdManager.showUnityVideoAd();
		// Because Start set paused to false, the toggle makes it true here and freezes time behind
		// the won menu.
		paused = !paused;
		if (paused == true) {
			Time.timeScale = 0;
		}
	}

	void FadeIn()
	{
		fadeInImage.CrossFadeAlpha (1, 1f,false);
	}
		
	public void menuButtonPressed()
	{
		Time.timeScale = 1;
		// Time.timeScale is global and carries into the next scene, so it is reset to 1 before
		// loading.
		LO_LoadingScreen.LoadScene ("MainMenu");
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
	}
    public void SetStyle(string prefabToLoad){
    	LO_LoadingScreen.prefabName = prefabToLoad;
	}
	public void ContinueButtonPressed()
	{
		Time.timeScale = 1;

		LO_LoadingScreen.LoadScene ("MainMenu");
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
	}
	public void RetryButtonPressed()
	{
		// Reloads the active scene by name without the loading screen. The new scene's Start
		// resets the counters and flags.
		UnityEngine.SceneManagement.SceneManager.LoadScene (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
	}
	public void InventoryButtonPressed()
	{
		InventoryPanal.gameObject.SetActive (true);
		// Freezes time while the inventory is open; CanalButtonPressed undoes this.
		Time.timeScale = 0;
	}
	public void CanalButtonPressed()
	{
		StartCoroutine (Co_CanalButtonPressed ());
		// WaitForSeconds uses scaled time and would never finish at 0, so time resumes here and
		// the panel hides after 0.1 seconds.
		Time.timeScale = 1;
	}
	IEnumerator Co_CanalButtonPressed()
	{
		yield return new WaitForSeconds (0.1f);
		InventoryPanal.gameObject.SetActive (false);
	}
	public void PauseButtonClicked()
	{
		PauseMenu.gameObject.SetActive (true);
		Time.timeScale = 0;
	}
	public void ResumeButtonPressed()
	{
		StartCoroutine (Co_ResumeButtonPressed ());
		// As with the inventory, time resumes first so the 0.1-second wait can finish and hide the
		// pause menu.
		Time.timeScale = 1;
	}
	IEnumerator Co_ResumeButtonPressed()
	{
		yield return new WaitForSeconds (0.1f);
		PauseMenu.gameObject.SetActive (false);
	}
	public void RestartButtonPressed()
	{
		// Clears the Endcollider preference, resets earnings and saves. Time resumes so the
		// 0.1-second wait before the reload can finish.
		PlayerPrefs.SetInt ("Endcollider", 0);
		StartCoroutine (Co_RestartButtonPressed ());
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
		Time.timeScale = 1;
	}
	IEnumerator Co_RestartButtonPressed()
	{
		yield return new WaitForSeconds (0.1f);
		UnityEngine.SceneManagement.SceneManager.LoadScene (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}
	public void SettingButtonPressed()
	{
		StartCoroutine (Co_SettingButtonPressed ());
	}
	IEnumerator Co_SettingButtonPressed()
	{
		// Time runs just long enough for the 0.1-second wait, then freezes again with the settings
		// panel shown and the pause menu hidden.
		Time.timeScale = 1;
		yield return new WaitForSeconds (0.1f);
		Time.timeScale = 0;
		SettingPanal.gameObject.SetActive (true);
		PauseMenu.gameObject.SetActive (false);
	}

	public void SettingBackButtonPressed()
	{
		StartCoroutine (Co_SettingBackButtonPressed ());
	}
	IEnumerator Co_SettingBackButtonPressed()
	{
		// This mirrors the settings coroutine: time runs briefly for the wait, then freezes with
		// the pause menu back in place of the settings panel.
		Time.timeScale = 1;
		yield return new WaitForSeconds (0.1f);
		Time.timeScale = 0;
		SettingPanal.gameObject.SetActive (false);
		PauseMenu.gameObject.SetActive (true);
	}
	public void MainMenuButtonPressed()
	{
		// Time resumes before the delayed load, both so the 0.1-second wait can finish and so the
		// main menu does not open frozen.
		Time.timeScale = 1;
		StartCoroutine (Co_MainMenuButtonPressed ());
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
	}
	IEnumerator Co_MainMenuButtonPressed()
	{
		yield return new WaitForSeconds (0.1f);
		LO_LoadingScreen.LoadScene("MainMenu");

	}

}
