/*
 * Declares rewarded video callbacks: the public forms take nothing or an error string, and the
 * internal forms take an int uniqueId first.
 */
using UnityEngine;

namespace AudienceNetwork
{
	public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);

	public delegate void FBRewardedVideoAdBridgeCallback();

	internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);

	internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);
}
