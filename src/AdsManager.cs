using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

/// <summary>
/// Kept across scene loads: the bottom banner of the menus and the interstitials of the menu, the
/// win screen and the fail screen. The first copy stays and every later copy destroys itself.
/// </summary>
public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;
	public string bannerAdUnitId;
	public string interstitialAdUnitId;
	IBannerClient banner;
	InterstitialAd interstitial;

	void Awake()
	{
		if (Instance != null && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad(gameObject);
		RequestInterstitial();
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	// The view is made and loaded once; later calls only show it again.
	public void ShowSmarBannnerAtBottom()
	{
		if (banner == null)
		{
			banner = new BannerClient();
			banner.CreateBannerView(bannerAdUnitId, AdSize.SmartBanner, AdPosition.Bottom);
			banner.LoadAd(new AdRequest());
		}
		banner.ShowBannerView();
	}

	public void HideBannner()
	{
		if (banner != null)
		{
			banner.HideBannerView();
		}
	}

	// Shows the loaded interstitial, then loads the next one.
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		RequestInterstitial();
	}

	public void Showfailadsz()
	{
		ShowInterstitial();
	}

	public void ShowHeyzappUnityAndAdmob()
	{
		ShowInterstitial();
	}
}
