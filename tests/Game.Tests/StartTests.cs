/*
 * Checks the start of the game: the ad calls, the home screen and the loading screen. Each test
 * starts a level with Play.Level, then reads the engine log, Application.loadedLevel and the
 * components on the loaded root.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void AdsJob_EachCallReachesItsSdk()
	{
		Play.Level(0);
		// The log is cleared after level 0 starts, so it holds only the calls below.
		Engine.Log.Clear();
		ShowAds ads = ShowAds.Instance;
		ads.lcLbAlert = "alert";
		ads.lcLbIntstl = "full";
		ads.InitializeAds();
		ads.ShowAdmobInterstitial();
		ads.HideAdmobBanner();
		ads.VisibleAdmobBanner();
		ads.ShowUnityAd();
		ads.ShowChartboost();
		ads.ShowLeadboltAlert();
		ads.ShowLeadboltInterstitial();
		// Eight calls write eleven lines, because InitializeAds writes three and
		// ShowAdmobInterstitial writes two; the last two sections come from lcLbAlert and
		// lcLbIntstl set above.
		Assert.Equal(new[] {
			"Chartboost: caching an interstitial at Default",
			"AdMob: loading a banner",
			"AdMob: showing the banner at the Top",
			"AdMob: loading an interstitial",
			"AdMob: showing the interstitial",
			"AdMob: hiding the banner",
			"AdMob: showing the banner at the Top",
			"Unity Ads: showing an ad",
			"Chartboost: showing an interstitial at Default",
			"Leadbolt: loading a display ad for section alert",
			"Leadbolt: loading a display ad for section full",
		}, Engine.Log);
	}

	[Fact]
	public void HomeJob_ShowsTheBannerAndPlayLoadsMelonSelection()
	{
		GameObject home = Play.Level(0);
		Engine.Frame(Play.Frame);
		Assert.Contains("AdMob: showing the banner at the Top", Engine.Log);
		home.SendMessage("play");
		Engine.Frame(Play.Frame);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("MelonSelection").GetComponent<MelonSelectionScript>());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LoadingJob_LoadsNextLevelAfterTheWait()
	{
		Play.Level(20);
		// The target is set after the loading level starts; the load still uses it and happens
		// between 0.9 and 1.1 s.
		GameManager.Instance.nextLevel = 7;
		Engine.Run(0.9f);
		Assert.Equal(20, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(7, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Covering").GetComponent<CoveringScript>());
		Assert.Empty(Engine.Errors);
	}
}
