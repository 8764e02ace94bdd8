// Stands in for the Chartboost SDK (ChartboostSDK): nothing is fetched; each interstitial call is logged.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost: caching an interstitial at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost: showing an interstitial at " + location);
		}
	}
}
