using UnityEngine;

/// <summary>
/// Shows the game's ads through ConsoliAds, each at one place of its sceneList.
/// </summary>
public class AdManager
{
	public static void Ads()
	{
		ConsoliAds.Instance.ShowInterstitial (1);
	}

	public static void VideoAds()
	{
		ConsoliAds.Instance.ShowRewardedVideo (2);
	}
}
