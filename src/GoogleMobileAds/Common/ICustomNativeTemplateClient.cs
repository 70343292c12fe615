using GoogleMobileAds.Api;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
	// The client interface for the custom native template (including mixed content ads).
	public interface ICustomNativeTemplateClient
	{
		// Gets the value of the string asset.
		string GetText (string key);

		// Gets the value of the image asset.
		byte[] GetImageByteArray (string key);

		// Gets the list of asset names available.
		List<string> GetAvailableAssetNames ();

		// Gets the Id of the ad template.
		string GetTemplateId ();

		// Record impression to the native template.
		void RecordImpression ();

		// Perform click action on an asset.
		void PerformClick (string assetName);
	}
}
