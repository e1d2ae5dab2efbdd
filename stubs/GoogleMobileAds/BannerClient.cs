// Stand-in for the ad network's banner view: it loads at once and prints a line where the phone
// would show or hide the banner.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal class BannerClient : IBannerClient
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		string adUnitId;
		AdSize adSize;
		AdPosition position;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void ShowBannerView()
		{
			Debug.Log("banner " + adUnitId + " shows: " + adSize + " at " + position);
		}

		public void HideBannerView()
		{
			Debug.Log("banner " + adUnitId + " hides");
		}

		public void DestroyBannerView()
		{
		}
	}
}
