/*
 * A shared instance whose pro flag rereads the isFullVersion preference on every access.
 */
using UnityEngine;

public class GameData {

	public static GameData Instance = new GameData();

	public bool isProVersion
	{
		get { return PlayerPrefs.GetString(SharedPreferences.isFullVersion) == "true"; }
	}
}
