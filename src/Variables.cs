/// <summary>
/// The player's values that every scene shares: money, consumables and the look settings.
/// SavedVariables writes them to PlayerPrefs and reads them back.
/// </summary>
public class Variables {

	public static int playerMoney;
	public static int playerMoneyGained;
	public static int totalGernades;
	public static int totalHealthPacks;
	public static float SensitivityValue;
	public static float SmoothnessValue;
}
