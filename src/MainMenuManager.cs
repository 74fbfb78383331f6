/*
 * Runs the main menu scene: it switches UI panels on and off, loads levels, and applies saved
 * settings. Start runs once. It loads saved values, writes defaults on the first launch, and sets
 * the mute toggle from the stored MuteState. Every frame, Update reapplies the stored quality
 * level and redraws the money label from Variables.playerMoney, so values changed elsewhere, for
 * example by Setting_script or the rewarded ad handler, appear without further calls. Several
 * panel handlers also reset the weapons/gears tabs to the weapons tab, so the weapon menu always
 * reopens there.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using MadLevelManager;
using UnityEngine.SceneManagement;
public class MainMenuManager : MonoBehaviour {


    /// <summary>
    /// Holds the quality index that Update reads from PlayerPrefs before passing it to
    /// QualitySettings.
    /// </summary>
    int QulityNum;
    public string UrlToShare; // Link to share
    public Text MoneyText;
    public GameObject mainMenu;
    public GameObject WeaponMainMenu;
    public GameObject WeaponsPanal;
    public GameObject GearsPanal;
    public GameObject WeaponsPanalButtonBackG;
    public GameObject GearsPanalButtonBackG;
    public GameObject SubmainPanal;
    public GameObject ShopPanal; //Shop Panel
    public GameObject SettingPanal;
    public GameObject LevelPanal;
    public GameObject loadingPanal; // Loading Panal
    public GameObject firstTimetext; // First Time opening text
    public Toggle toggleAudioMute;
    public GameObject SoliderDummy;
    public string levelToload; // Level to be load
    private int firstRun;

    void Start()
    {
        // Loading comes first so the first-run branch can overwrite the loaded values and then
        // save them; on later runs the loaded values stay as they are.
        SavedVariables.Load(); //Call Saved Variable Script
        // First time Instllation
        if (PlayerPrefs.GetInt("FIRSTTIMEOPENING", 1) == 1)
        {
            // A missing FIRSTTIMEOPENING key reads as 1 through the default argument, so this
            // branch runs on a fresh install; once the key is stored as 0 below, it does not run
            // again.
            firstTimetext.gameObject.SetActive(true);
            Debug.Log("First Time Opening");
            PlayerPrefs.SetInt("FIRSTTIMEOPENING", 0);
            // Index 2 for both: Update applies quality level 2 from the first frame, and
            // Setting_script.SetFrameRate treats frame-rate index 2 as 30 frames per second; here
            // only the index is stored and no frame rate is set.
            PlayerPrefs.SetInt("SelectedQuality", 2);
            PlayerPrefs.SetInt("FrameRates", 2);

            // Default Variable Set at the Start
            Variables.totalHealthPacks = 3; // default amount of healthpacks acquired in campaign mode!
            Variables.totalGernades = 3; // default amount of Gernedes acquired in campaign mode!
            Variables.SensitivityValue = 3;
            Variables.SmoothnessValue = 0.3f;
            Variables.playerMoney = 10000; // First time user will buy Health and ammo Very Soon!
            // Stores the defaults just assigned through the same SavedVariables call that
            // Setting_script makes after each slider change.
            SavedVariables.SaveVariables();
        }
        else
        {
            Debug.Log("NOT First Time Opening");
        }
        // Mute setting
        int state = PlayerPrefs.GetInt("MuteState");
        // Setting_script.mute writes MuteState as 1 when it pauses audio and 0 otherwise, and a
        // missing key reads as 0. Here 1 turns the toggle off, and 0 or a missing key turns it on.
        if(state == 1)
        {
            toggleAudioMute.isOn = false;
        }
        else
        {
            toggleAudioMute.isOn = true;
        }
    }

    IEnumerator waitToCloseMapPanels()
    {
        yield return new WaitForSeconds(1.5f);
    }

    // Update is called once per frame
    void Update()
    {
        // Read again every frame, so a quality picked through Setting_script.SetQuality stays
        // applied; a missing key reads as 0.
        QulityNum = PlayerPrefs.GetInt("SelectedQuality");
        QualitySettings.SetQualityLevel(QulityNum);
        // Concatenating with an empty string turns the number into text; rewriting it every frame
        // shows money changed by the rewarded ad handler straight away.
        MoneyText.text = "" + Variables.playerMoney;
    }


    //Test Level LoadScene
    public void loadTestScene()
    {
        // Loads by scene name through SceneManager, unlike the mission loaders below, which go
        // through MadLevel; the name must be in the build's scene list.
        SceneManager.LoadScene("Level1");
    }
    public void loadTestScene1()
    {
        SceneManager.LoadScene("Level2");
    }

    //Quit Button
    public void Quit()
    {
        Application.Quit();
    }

    //Load Mission1 Function
    public void loadMission1()
    {
        // In the loaded scene, SpawnPoint reads MadLevel.currentLevelName, and the name "Mission1"
        // maps there to spawn element 0.
        MadLevel.LoadLevelByName("Mission1");
    }
    //Load Mission2 Function
    public void loadMission2()
    {
        MadLevel.LoadLevelByName("Mission2");
    }
    //Load Mission3 Function
    public void loadMission3()
    {
        MadLevel.LoadLevelByName("Mission3");
    }
    //Load Mission4 Function
    public void loadMission4()
    {
        MadLevel.LoadLevelByName("Mission4");
    }
    //Load Mission5 Function
    public void loadMission5()
    {
        MadLevel.LoadLevelByName("Mission5");
    }

    //Play Button Pressed
    public void PlayButtonPressed()
    {
        // Opens the weapon menu on top of the main menu, which stays active, and selects the
        // weapons tab together with its highlight.
        WeaponMainMenu.gameObject.SetActive(true);
        ShopPanal.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
      
    }


    //Back Button to Main Menu
    public void BackButtonPressed()
    {
        StartCoroutine(waitForClickSound());
    }
    //Wait for Click Sound Before Going back to main Menu
    IEnumerator waitForClickSound()
    {
        // Panels change only after the 0.1 second pause; a second press within that time starts
        // another coroutine, which applies the same layout again.
        yield return new WaitForSeconds(0.1f);
        // Final layout: main menu and soldier model shown, every other panel hidden, weapons tab
        // selected. The later calls win, so WeaponsPanal ends up active even though it is hidden
        // first.
        LevelPanal.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(true);
        SoliderDummy.gameObject.SetActive(true);
        WeaponMainMenu.gameObject.SetActive(false);
        ShopPanal.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }


    //Shop Button
    public void ShopButtonPressed()
    {
        
        // Shows only the shop. The tab is still reset to weapons while the weapon menu is hidden,
        // so the weapon menu reopens on weapons.
        mainMenu.gameObject.SetActive(false);
        WeaponMainMenu.gameObject.SetActive(false);
        LevelPanal.gameObject.SetActive(false);
        ShopPanal.gameObject.SetActive(true);
        SoliderDummy.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(false);
   
        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }
    //Setting Panel
    public void SettingButtonPressed()
    {
        
        // Unlike the shop handler, this leaves mainMenu as it is, so the settings panel opens
        // alongside whatever main menu state was already showing.
        WeaponMainMenu.gameObject.SetActive(false);
        LevelPanal.gameObject.SetActive(false);
        ShopPanal.gameObject.SetActive(false);
        SoliderDummy.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(true);    

        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }


    //Map Button Pressed
    public void mapButtonPressed()
    {
        // Hides every panel this class references, including the main menu and soldier model, and
        // resets the tab to weapons.
        mainMenu.gameObject.SetActive(false);
        WeaponMainMenu.gameObject.SetActive(false);
        LevelPanal.gameObject.SetActive(false);
        ShopPanal.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(false);
        SoliderDummy.gameObject.SetActive(false);

        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }


    //For Level Menu
    public void LevelMenu()
    {
        // Shows the level panel without hiding any other panel; BackButtonPressed is what hides it
        // again.
        SoliderDummy.gameObject.SetActive(false);
        LevelPanal.gameObject.SetActive(true);
    }

    public void WeaponsPanalbuttonPressed()
    {
        // Each tab pairs a panel with a highlight background. Both pairs flip together, so only
        // one tab shows as selected.
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }
    public void GearsPanalbuttonPressed()
    {
        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(true);
        WeaponsPanalButtonBackG.gameObject.SetActive(false);
        GearsPanalButtonBackG.gameObject.SetActive(true);
    }
    
	
}
