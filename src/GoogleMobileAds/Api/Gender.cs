using UnityEngine;

namespace GoogleMobileAds.Api
{
	// The gender of the user targeted by an ad request.
	public enum Gender
	{
		//  Default/at the discretion of app.
		Unknown,
		// Male
		Male,
		// Female
		Female
	}
}
