namespace GoogleMobileAds.Common
{
	// The client interface that facilitates initialization.
	public interface IMobileAdsClient
	{
		// Initialize Mobile Ads. This must be called before loadAd() can be called.
		void Initialize (string appId);
	}
}
