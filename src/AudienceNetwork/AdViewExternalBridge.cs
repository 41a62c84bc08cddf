/*
 * Declares ad view callbacks: the public ones take nothing or an error string, and the internal
 * ones add an int uniqueId. Also defines enums for native ad type, placement and banner size.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace AudienceNetwork
{
	public delegate void FBAdViewBridgeErrorCallback(string error);

	public delegate void FBAdViewBridgeCallback();

	internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

	internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);

	internal enum NativeAdType
	{
		NativeAd = 0,
		NativeBannerAd = 1
	}

	public enum AdPosition
	{
		/// <summary>
		/// CUSTOM is zero, so a default-initialized AdPosition is CUSTOM.
		/// </summary>
		CUSTOM = 0,
		TOP = 1,
		BOTTOM = 2
	}

	public enum AdSize
	{
		BANNER_HEIGHT_50 = 0,
		BANNER_HEIGHT_90 = 1,
		RECTANGLE_HEIGHT_250 = 2
	}
}
