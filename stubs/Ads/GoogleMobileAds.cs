// Stands in for Google Mobile Ads (GoogleMobileAds.Api, AdMob): nothing is fetched; loading, showing and
// hiding a banner or an interstitial is logged, and an interstitial is loaded once LoadAd has run.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("AdMob: loading a banner");
		}

		public void Show()
		{
			Debug.Log("AdMob: showing the banner at the " + position);
		}

		public void Hide()
		{
			Debug.Log("AdMob: hiding the banner");
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Debug.Log("AdMob: loading an interstitial");
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Debug.Log("AdMob: showing the interstitial");
		}
	}
}
