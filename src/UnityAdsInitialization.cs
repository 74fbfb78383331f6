using UnityEngine;
using UnityEngine.Advertisements; // Allow to presnt Unity Ads, Very mportant in Android Platform

public class UnityAdsInitialization : MonoBehaviour {


    public string Initialization_ID; // Initialization Code for Platform

    void Start()
    {
         // The guard stops initialization from repeating when this scene loads again.
         // Initialization_ID is set in the inspector.
         if (!Advertisement.isInitialized)// if not already initializued
        {
            Advertisement.Initialize(Initialization_ID);
        }
    }
}
