/*
 * Declares native ad callbacks: the public forms take nothing or an error string, and the internal
 * forms take an int uniqueId first.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace AudienceNetwork
{
	public delegate void FBNativeAdBridgeErrorCallback(string error);

	public delegate void FBNativeAdBridgeCallback();

	internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);

	internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
}
