// Replacement for the loading-screen asset's LO_LoadingScreen, which can't be had: it loads the
// scene straight through SceneManager, with no loading screen between, and keeps the style chosen.
using UnityEngine.SceneManagement;

public static class LO_LoadingScreen
{
	public static string prefabName;

	public static void LoadScene(string sceneName) { SceneManager.LoadScene(sceneName); }
}
