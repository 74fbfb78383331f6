using UnityEngine;
using UnityEngine.Advertisements;// Allow to present Unity Ads

public class UnityRewardedVideoAds : MonoBehaviour {

    /// Called by OnClick property of a UI Button
    /// Will check if the ad is ready instead of loading function
    public void ShowRewardedAd()
    {
        // If no rewarded ad is ready, the call does nothing.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            // To show rewardedvideo ad it must have zone id as "rewardedvideo"
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only a finished ad adds 1000 to the total money; a skipped or failed ad grants nothing.
    /// Every finished ad adds again, and the new total is saved.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                Variables.playerMoney += 1000;
                SavedVariables.SaveVariables();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


}
