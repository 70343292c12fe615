namespace GoogleMobileAds.Api
{
	// The types of native ads that can be loaded.
	public enum NativeAdType
	{
		/// <summary>
		/// The only member, and also the enum's default value.
		/// </summary>
		CustomTemplate = 0
	}
}
