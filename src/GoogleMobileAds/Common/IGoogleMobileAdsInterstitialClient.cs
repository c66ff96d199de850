/*
 * Declares what a platform interstitial client must do: create one for an ad unit, load a request,
 * report whether it loaded, show it and destroy it.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using UnityEngine;

    // Interface for creating Interstitial objects.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
