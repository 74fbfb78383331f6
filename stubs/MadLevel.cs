// Replacement for the MadLevel class of the level-manager asset, which can't be had: a level's scene
// carries the level's name, so a level loads as its scene and the active scene names the level.
using UnityEngine.SceneManagement;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public static string currentLevelName => SceneManager.GetActiveScene().name;

		public static void LoadLevelByName(string levelName) { SceneManager.LoadScene(levelName); }
	}
}
