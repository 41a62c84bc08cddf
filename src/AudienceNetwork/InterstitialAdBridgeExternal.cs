/*
 * Declares interstitial ad callbacks: the public forms take nothing or an error string, and the
 * internal forms take an int uniqueId first.
 */
using UnityEngine;

namespace AudienceNetwork
{
	public delegate void FBInterstitialAdBridgeErrorCallback(string error);

	public delegate void FBInterstitialAdBridgeCallback();

	internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

	internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
}
