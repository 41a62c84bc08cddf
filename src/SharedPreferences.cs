/// <summary>
/// PlayerPrefs keys of the store's purchases; each holds "true" once bought.
/// </summary>
public static class SharedPreferences {

	public const string removeAds = "removeAds";
	public const string AllPlayers = "AllPlayers";
	public const string AllBalls = "AllBalls";
	public const string isFullVersion = "isFullVersion";
}
