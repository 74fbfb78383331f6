using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SplashScreen : MonoBehaviour {



    public  Text splashText; //Splash Text Assigned
    public  Text splashText1; //Splash Text Assigned
    public string loadLevel; // Level to load
    public float fadingTime; //LoadFadingTime
    public string prefabToLoad; // Prefab to laod in Main Menu

    /// Fading in and out, then loading the Main Menu
    IEnumerator Start()
    {
        // Starts invisible so the cross-fade goes from 0 to fully visible.
        splashText.canvasRenderer.SetAlpha(0.0f);
       splashText1.canvasRenderer.SetAlpha(0.0f);
        FadeIn();
        // fadingTime counts from the start of the 1 s fade-in. For example, 3 s gives about 2 s
        // fully visible, and values under 1 cut the fade-in short.
        yield return new WaitForSeconds(fadingTime);
        FadeOut();
        yield return new WaitForSeconds(1f);

        // After Fading out, call load Scene from LO Loading Script Library
        LO_LoadingScreen.LoadScene(loadLevel);
        LO_LoadingScreen.prefabName = prefabToLoad;


    }

    void FadeIn()
    {
        // ignoreTimeScale is false, so the fade follows Time.timeScale and stops while it is 0.
        splashText.CrossFadeAlpha(1.0f, 1.0f, false);
        splashText1.CrossFadeAlpha(1.0f, 1.0f, false);
    }

    void FadeOut()
    {
        splashText.CrossFadeAlpha(0.0f, 1.0f, false);
        splashText1.CrossFadeAlpha(0.0f, 1.0f, false);
    }
}
