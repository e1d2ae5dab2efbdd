using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Banner calls take no ad unit id, so CreateBannerView comes first and Load, Show, Hide and
    /// Destroy act on the view it made. LoadAd returns nothing; results come through the events.
    /// </summary>
    internal interface IBannerClient
    {
        // Called when an ad is successfully received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when an ad opened an overlay.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the ad click leaves app, for example: to app store.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // The BannerView ad unit id maps to actual banner view instance.
        void CreateBannerView(
            string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);

        // Loads the ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the BannerView instance corresponding to the adUnitId if it's hidden.
        void ShowBannerView();

        // Hides the BannerView instance corresponding to the adUnitId if it's showing.
        void HideBannerView();

        // Destroys the BannerView instance corresponding to the adUnitId.
        void DestroyBannerView();
    }
}
