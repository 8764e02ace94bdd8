// Stands in for Unity Ads (UnityEngine.Advertisements): always ready; showing an ad only logs it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			Debug.Log("Unity Ads: showing an ad");
		}
	}
}
