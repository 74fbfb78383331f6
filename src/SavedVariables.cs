using UnityEngine;

/// <summary>
/// Saves every value in Variables to PlayerPrefs, each under its own key, and loads them back; a key
/// never written loads as 0.
/// </summary>
public class SavedVariables {

	public static void SaveVariables()
	{
		PlayerPrefs.SetInt ("playerMoney", Variables.playerMoney);
		PlayerPrefs.SetInt ("playerMoneyGained", Variables.playerMoneyGained);
		PlayerPrefs.SetInt ("totalGernades", Variables.totalGernades);
		PlayerPrefs.SetInt ("totalHealthPacks", Variables.totalHealthPacks);
		PlayerPrefs.SetFloat ("SensitivityValue", Variables.SensitivityValue);
		PlayerPrefs.SetFloat ("SmoothnessValue", Variables.SmoothnessValue);
	}

	public static void Load()
	{
		Variables.playerMoney = PlayerPrefs.GetInt ("playerMoney");
		Variables.playerMoneyGained = PlayerPrefs.GetInt ("playerMoneyGained");
		Variables.totalGernades = PlayerPrefs.GetInt ("totalGernades");
		Variables.totalHealthPacks = PlayerPrefs.GetInt ("totalHealthPacks");
		Variables.SensitivityValue = PlayerPrefs.GetFloat ("SensitivityValue");
		Variables.SmoothnessValue = PlayerPrefs.GetFloat ("SmoothnessValue");
	}
}
