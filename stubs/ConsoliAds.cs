// Stand-in for the ConsoliAds ad SDK, which is not here: no network, no real ads. Each ad is one
// printed line naming the ad and its place; rewarded videos end at once.
using System;
using UnityEngine;

public class ConsoliAds
{
	public static ConsoliAds Instance = new ConsoliAds ();

	public static event Action onRewardedVideoAdCompletedEvent;

	/// <summary>
	/// The ad places, one for each scene that shows ads.
	/// </summary>
	public string[] sceneList = { "MainMenu", "LevelSelection", "GamePlay" };

	/// <summary>
	/// This stand-in has its rewarded videos at hand; a test may set this false.
	/// </summary>
	public bool rewardedVideoLoaded = true;

	public void ShowBanner(int sceneIndex)
	{
		Show ("banner", sceneIndex);
	}

	public void ShowInterstitial(int sceneIndex)
	{
		Show ("interstitial", sceneIndex);
	}

	public void ShowRewardedVideo(int sceneIndex)
	{
		Show ("rewarded video", sceneIndex);
		if (onRewardedVideoAdCompletedEvent != null) {
			onRewardedVideoAdCompletedEvent ();
		}
	}

	public bool IsRewardedVideoAvailable(int sceneIndex)
	{
		return rewardedVideoLoaded && sceneIndex >= 0 && sceneIndex < sceneList.Length;
	}

	void Show(string ad, int sceneIndex)
	{
		Debug.Log ("ConsoliAds: " + ad + " at place " + sceneIndex);
	}
}
