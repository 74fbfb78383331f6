using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings panel. Start loads the saved values into the controls, and each handler saves a change
/// as soon as it is made.
/// </summary>
public class Setting_script : MonoBehaviour {

    //This is for Setting Scene

    public bool isMute;  //for Mute
    public Dropdown FrameRateDropDown; // Framerate Dropdown;
    public Dropdown QualityDropDown; //Quality Dropdown variable

    public float sensitivityVal;
    public float smoothnessVal;
    public Slider SensitivitySliderValue;
    public Slider SmoothnessSliderValue;


    void Start () {
        SavedVariables.Load();
        //This value getValue and set to dropdown anytime, when scene load (coming back to main menu)>>>>>>
        QualityDropDown.value = PlayerPrefs.GetInt("SelectedQuality");
        //This value getValue and set to dropdown anytime, when scene load (coming back to main menu)>>>>>>
        FrameRateDropDown.value = PlayerPrefs.GetInt("FrameRates");
        // The slider values come from Variables after SavedVariables.Load, so they show what was
        // last saved.
        SensitivitySliderValue.value = Variables.SensitivityValue;
        SmoothnessSliderValue.value = Variables.SmoothnessValue;

    }
    //Adjust Sensitivity
    public void AdjustSliderSensitivity()
    {
        sensitivityVal = SensitivitySliderValue.value;
        Variables.SensitivityValue = sensitivityVal; // Save Senstivity after Adjust in slider bar
        SavedVariables.SaveVariables();
    }
    //Adjust Smoothness
    public void AdjustSliderSmoothness()
    {
        smoothnessVal = SmoothnessSliderValue.value;
        Variables.SmoothnessValue = smoothnessVal;// Save Smoothness after Adjust in slider bar
        SavedVariables.SaveVariables();
    }
    //Mute Button Function
    public void mute()
    {
        isMute = !isMute;
        if (isMute == true)
        {
            AudioListener.pause = true;
            // MuteState 1 means muted. MainMenuManager reads this key to set its mute toggle.
            PlayerPrefs.SetInt("MuteState", 1);
        }
        else
        {

            AudioListener.pause = false;
            PlayerPrefs.SetInt("MuteState", 0);
        }
    }



    public void SetQuality(int qualityIndex)
    {
        QualitySettings.SetQualityLevel(qualityIndex); //Over all Quality Level in Game
        // The saved index is reapplied every frame by MainMenuManager.Update and restores the
        // dropdown in Start.
        PlayerPrefs.SetInt("SelectedQuality", qualityIndex); //To set this in next load
    }
    public void SetFrameRate(int Index)
    {
        // Dropdown index maps to 0 = 15, 1 = 20, 2 = 30 and 3 = 60 fps. Any other index changes
        // neither the rate nor the saved pref.
        if (Index == 0)
        {
            Application.targetFrameRate = 15; // nokia lumia 520
            PlayerPrefs.SetInt("FrameRates", Index);
        }
        else if (Index == 1)
        {
            Application.targetFrameRate = 20; // Normal frame Rate
            PlayerPrefs.SetInt("FrameRates", Index);
        }
        else if (Index == 2)
        {
            Application.targetFrameRate = 30; // Samsung Note 3
            PlayerPrefs.SetInt("FrameRates", Index);
        }
        else if (Index == 3)
        {
            Application.targetFrameRate = 60; // 60 Very High / Galaxy S6
            PlayerPrefs.SetInt("FrameRates", Index);
        }
    }
}
