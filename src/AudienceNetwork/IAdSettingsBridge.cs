/*
 * Declares the ad-settings contract an implementation must fulfil, including returning a bidder
 * token string.
 */
using UnityEngine;

namespace AudienceNetwork
{
	internal interface IAdSettingsBridge
	{
		void addTestDevice(string deviceID);

		void setUrlPrefix(string urlPrefix);

		void setIsChildDirected(bool childDirected);

		string getBidderToken();
	}
}
