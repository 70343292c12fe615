using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
	// The client interface that facilitates the loading of ads.
	public interface IAdLoaderClient
	{
		// Raised when an ad failed to load.
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// Raised when a native ad is loaded. Contains CustomNativeEventArgs containing the
		// loaded ICustomNativeTemplateClient.
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		// Loads an ad configured with the AdRequest.
		void LoadAd (AdRequest request);
	}
}
