using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
	// The client interface for a native express ad. 
	public interface INativeExpressAdClient
	{
		// Raised when an ad is loaded. 
		event EventHandler<EventArgs> OnAdLoaded;

		// Raised when an ad failed to load.
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// Raised when an ad is clicked. The user will be put in a state where they should 
		// expect to leave the application soon. For example, expanding the ad or launching an intent. 
		// This callback can be used to stop things (e.g. music) that are part of your application's 
		// experience.
		event EventHandler<EventArgs> OnAdOpening;

		// Raised when an the ad is about to return to the application after being clicked on. 
		// This callback can be used to resume things that were stopped in onAdOpened(). 
		// Examples include resuming music or timers. 
		event EventHandler<EventArgs> OnAdClosed;

		// Raised when the ad click caused the user to leave the application. 
		event EventHandler<EventArgs> OnAdLeavingApplication;

		// Creates a ad view object with the specified ad size and position. 
		void CreateNativeExpressAdView (string adUnitId, AdSize adSize, AdPosition position);

		// Creates a ad view object with the coordinates (x,y) on the screen.
		void CreateNativeExpressAdView (string adUnitId, AdSize adSize, int x, int y);

		// Loads an ad configured with the AdRequest
		void LoadAd (AdRequest request);

		// Shows the native express ad view, if hidden. 
		void ShowNativeExpressAdView ();

		// Hides the native express ad view, if shown.
		void HideNativeExpressAdView ();

		// Destroys the native express ad view.
		void DestroyNativeExpressAdView ();
	}
}
