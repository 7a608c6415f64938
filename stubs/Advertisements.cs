// Stand-in for Unity's ad service (not the ad service): there is no ad network. An ad counts as
// loaded unless the host or a test says it is not, and showing one only logs that it was shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool loaded = true;
		public static int shown;

		public static bool IsReady()
		{
			return loaded;
		}

		public static void Show()
		{
			shown++;
			Debug.Log("Advertisement shown");
		}
	}
}
