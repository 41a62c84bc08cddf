/*
 * Enumerates three status-bar handling modes; Ignore, listed first, is zero.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior {
		Ignore,
		RespectButtons,
		Respect
	}
}
