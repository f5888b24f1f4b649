// Stand-in for Unity Ads: the ad service is not rebuilt. It answers supported, as on the phones the
// game is made for, and prints what it is asked to do.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool allowPrecache;

		public static bool isSupported
		{
			get { return true; }
		}

		public static void Initialize(string appId, bool testMode)
		{
			Debug.Log("Advertisement: initialize " + appId);
		}

		public static void Show()
		{
			Debug.Log("Advertisement: show");
		}
	}
}
