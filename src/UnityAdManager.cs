using UnityEngine;
using UnityEngine.Advertisements;


public class UnityAdManager : MonoBehaviour
{
    bool hasShownAdOneTime;

   

    // Update is called once per frame
    void Update()
    {

    }
    //Show video Ad Trigger From any where
    public static void showUnityVideoAd()
    {
        // Static, so any script can call it without an instance. No ad is shown when none is
        // ready, and no result callback is set.
        if (Advertisement.IsReady())
        {
            Advertisement.Show("video");
            Debug.Log("SHOW Unity Video Ad");
        }
    }
}
