/*
 * Consent states: Unknown is -1, so NoBehavioral follows as 0 and YesBehavioral as 1.
 */
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBPIDataUseConsent{
		Unknown = -1,
		NoBehavioral
		,YesBehavioral
	};
}
