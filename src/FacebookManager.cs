/*
 * Sets itself as the static Instance and initializes the SDK on Awake; each purchase report is an
 * app event with one description parameter.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class FacebookManager : MonoBehaviour {

	public static FacebookManager Instance;

	void Awake()
	{
		Instance = this;
		FB.Init();
	}

	public void FBAnalyticsIAPPurchased(string eventName, string description)
	{
		FB.LogAppEvent(eventName, null, new Dictionary<string, object> { { "description", description } });
	}
}
