/// <summary>
/// PlayerPrefs key names shared by the menu, the store and the purchases.
/// </summary>
public static class gameEnum
{
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string NoAds = "NoAds";
}
