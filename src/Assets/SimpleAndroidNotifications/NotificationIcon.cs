/*
 * Enumerates six named icon choices for notifications, from Bell to Star.
 */
namespace Assets.SimpleAndroidNotifications {

	public enum NotificationIcon {
		Bell,
		Clock,
		Event,
		Heart,
		Message,
		Star,
	}
}
