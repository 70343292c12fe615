using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
	// The client interface for an interstitial ad.
	public interface IInterstitialClient
	{
		// Raised when an ad is received. 
		event EventHandler<EventArgs> OnAdLoaded;

		// Raised when an ad failed to load.
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// Raised when the ad is displayed full screen and about to be presented to the user.
		event EventHandler<EventArgs> OnAdOpening;

		// Raised when the ad is closed.
		event EventHandler<EventArgs> OnAdClosed;

		// Raised when the ad click caused the user to leave the application.
		event EventHandler<EventArgs> OnAdLeavingApplication;

		// Creates an InterstitialAd.
		void CreateInterstitialAd (string adUnitId);

		// Loads an ad configured with the AdRequest.
		void LoadAd (AdRequest request);

		// Checks if ad is available to show.
		bool IsLoaded ();

		// Shows the fullscreen interstitial.
		void ShowInterstitial ();

		// Destroys the fullscreen interstitial ad.
		void DestroyInterstitial ();
	}
}
