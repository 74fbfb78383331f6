using UnityEngine;
using UnityEngine.Advertisements;// Allow to present Unity Ads

public class Unity2XRewardedVideoAds : MonoBehaviour {

    public GameObject DoubleMoneyButton;
   /// Called by OnClick property of a UI Button
   /// Will check if the ad is ready instead of loading function
    public void Show2xRewardedAd()
    {
        // If no ad is ready, nothing happens and the button stays active for another try.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            // The callback runs when the ad closes and receives whether it finished, was skipped
            // or failed.
            options.resultCallback = HandleShowResult;
            // To show rewardedvideo ad it must have zone id as "rewardedvideo"
            Advertisement.Show("rewardedVideo", options);
        }
    }

    //If results of Ad shown Success, set player Money x 2
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Only the money gained is doubled, not the total; for example, 500 gained becomes
                // 1000. The button is hidden so it cannot be pressed again.
                Variables.playerMoneyGained *= 2;
                DoubleMoneyButton.gameObject.SetActive(false);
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
