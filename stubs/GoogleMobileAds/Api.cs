// Stand-in for the Google Mobile Ads types that the interfaces in src/GoogleMobileAds/Common name.
// Nothing implements or calls those interfaces, so the types are empty.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdPosition
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
