/*
 * Sets itself as the static Instance and initializes ads with gameId on Awake, so gameId must be
 * set before the object wakes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsController : MonoBehaviour {

	public static AdsController Instance;
	public string gameId;

	void Awake()
	{
		Instance = this;
		Advertisement.Initialize(gameId);
	}

	/// <summary>
	/// No ad once NoAds was bought.
	/// </summary>
	public void ShowAdsAtPause()
	{
		if (PlayerPrefs.GetString(SharedPreferences.removeAds) != "true" && Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
}
