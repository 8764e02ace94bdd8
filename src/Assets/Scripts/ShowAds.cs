/*
 * A lazily created singleton, not a MonoBehaviour, that wraps Chartboost, Google Mobile Ads and
 * Unity Ads calls, plus AdController section ads. InitializeAds caches a Chartboost interstitial
 * and creates and loads the AdMob banner and interstitial. The lcAdmob ID fields must therefore be
 * set before it runs. The show and hide calls then use those cached objects.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class ShowAds  {

	
	private static ShowAds instance;
	public int ShowAdCounter;
	public bool isFirstTime;
	public string lcAdmobBanner;
	public string lcAdmobIntstl;
	public string lcLbAlert;
	public string lcLbIntstl;

	private BannerView banner;
	public InterstitialAd interstitial;
	
	/// <summary>
	/// Private, so the only instance is the one that Instance creates on first access.
	/// </summary>
	private ShowAds() {
		
	}
	
	public static ShowAds Instance {
		get {
			if (instance == null) {
				instance = new ShowAds();
			}
			
			return instance;
		}
	}
	
	public void InitializeAds () {
		InitializeChartboost ();
		InitializeAdmobBanner ();
		InitializeAdmobInterstitial ();
	}
	public void ShowUnityAd () {
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
	public void InitializeChartboost () {
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	public void ShowChartboost () {	
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
	public void InitializeAdmobBanner () {
		// SmartBanner sizes the banner to the screen width. It is anchored at the top and shown
		// right after the load request, before an ad has necessarily arrived.
		banner = new BannerView(lcAdmobBanner, AdSize.SmartBanner, AdPosition.Top);
		AdRequest requestban = createAdRequest();
		banner.LoadAd(requestban);
		banner.Show ();
	}
	
	public void InitializeAdmobInterstitial () {
		interstitial = new InterstitialAd(lcAdmobIntstl);
		AdRequest requestint = createAdRequest();
		interstitial.LoadAd(requestint);	
	}
	
	/// <summary>
	/// If the AdMob interstitial has not finished loading, this falls back to a Unity Ads ad, which
	/// shows only if ready, so a call may show nothing.
	/// </summary>
	public void ShowAdmobInterstitial () {
		if(interstitial.IsLoaded()){
			interstitial.Show();
		}
		else{
			ShowUnityAd();
		}
	}

	private AdRequest createAdRequest() {
		return new AdRequest.Builder().Build();
	}
	
	/// <summary>
	/// Both visibility calls need InitializeAdmobBanner to have run, because banner is assigned
	/// only there.
	/// </summary>
	public void VisibleAdmobBanner () {
		banner.Show ();
	}
	public void HideAdmobBanner () {
		banner.Hide ();
	}

	
	/// <summary>
	/// The two Leadbolt calls differ only in which section ID field they pass; each call
	/// initializes and loads again.
	/// </summary>
	public void ShowLeadboltAlert() {
		AdController.initAdWithSectionId(lcLbAlert, AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	
	public void ShowLeadboltInterstitial() {
		AdController.initAdWithSectionId(lcLbIntstl, AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
}
