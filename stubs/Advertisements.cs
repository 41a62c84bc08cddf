// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network; an ad is ready once initialized
// and Show only marks it showing.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static bool isShowing { get; internal set; }

		public static void Initialize(string gameId) => initialized = true;

		public static bool IsReady() => initialized && !isShowing;

		public static void Show()
		{
			isShowing = true;
			Debug.Log("Ad shown");
		}
	}
}
