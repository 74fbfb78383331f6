using UnityEngine;
using UnityEngine.Advertisements;
public class UnityAdManager_MainMenu : MonoBehaviour {

    bool hasShownAdOneTime; // Check to show one time video Ad

    /// <summary>
    /// Instance version of UnityAdManager.showUnityVideoAd, so a UI Button OnClick can target it.
    /// </summary>
    public void showUnityVideoAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show("video");
            Debug.Log("SHOW Unity Video Ad");
        }
    }
}
