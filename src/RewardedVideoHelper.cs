/*
 * Routes rewarded-video outcomes to game code through static events, one per reward reason.
 * watchVideoWithPurpose stores the reason in a static field and then either shows an ad or, when
 * none is available, calls rewardUser at once and opens a failure panel. For a shown ad, the
 * ConsoliAds completion event calls rewardUser later. rewardUser switches on the stored reason and
 * raises the matching event if it has subscribers. Because reason is static, the reason stored
 * most recently is the one paid out when a completion arrives.
 */
using UnityEngine;

public class RewardedVideoHelper : MonoBehaviour
{
    /// <summary>
    /// Static index of the next ad slot to try; it wraps to 0 once it reaches the length of
    /// ConsoliAds.Instance.sceneList.
    /// </summary>
    static int rewardedVideoAd;
    /// <summary>
    /// Values start at 1 and match the integers passed to watchVideoWithPurpose; 0 or anything
    /// above 8 falls to the default branch of rewardUser.
    /// </summary>
    public enum RewardedVideoForReason
    {
        rewardCoins=1,
        rewardExtraTime=2,
        rewardHealth=3,
        ExtraGernades=4,
        ClearLevel=5,
        ReplayCurrentLevel=6,
        RespawnPlayer=7,
        DoublePlayerHealth=8
    }
    public GameObject RewardVideoFailPanel;
    public delegate void RewardCoinsEvent();
    /// <summary>
    /// These events are static, so subscribers such as PlayerScript are not tied to any helper
    /// instance and must unsubscribe themselves.
    /// </summary>
    public static event RewardCoinsEvent onRewardCoinsEvent;

    public delegate void RewardExtraTime();
    public static event RewardExtraTime onRewardExtraTime;

    public delegate void RewardHealth();
    public static event RewardHealth onRewardHealth;

    public delegate void ExtraGernades();
    public static event ExtraGernades onExtraGernades;

    public delegate void ClearLevel();
    public static event ClearLevel onClearLevel;

    public delegate void ReplayCurrentLevel();
    public static event ReplayCurrentLevel onReplayCurrentLevel;

    public delegate void RespawnPlayer();
    public static event RespawnPlayer onRespawnPlayer;

    public delegate void DoublePlayerHealth();
    public static event DoublePlayerHealth onDoublePlayerHealth;

    void OnEnable()
    {
        // Completion callbacks from the SDK dispatch the currently stored reason.
        ConsoliAds.onRewardedVideoAdCompletedEvent += rewardUser;
       
    }



    void OnDisable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= rewardUser;

    }
    /// <summary>
    /// Shared by every helper and defaults to rewardCoins (1) until a request stores another value.
    /// </summary>
    public static  int reason = (int)RewardedVideoForReason.rewardCoins;

    public void watchVideoWithPurpose(int ReasonForWatchVideoByIndex)
    {
        // Stored before the ad is shown because the completion callback reads this field rather
        // than receiving the reason.
        reason = ReasonForWatchVideoByIndex;
        
        Debug.Log("rewarded video ad count " + rewardedVideoAd);

        if (ConsoliAds.Instance.IsRewardedVideoAvailable(rewardedVideoAd)) 
        {
            // The reward comes from the SDK's completion event, once the video has been watched.
            ConsoliAds.Instance.ShowRewardedVideo(rewardedVideoAd);
        }
        else 
        {
            // With no available ad, the reward is still granted immediately, and then the fail
            // panel is shown.
            rewardUser();
            
            Debug.Log("no ad avaible ");
            
            RewardVideoFailPanel.SetActive(true);
        }
        // The index advances whether or not an ad was shown; with a sceneList length of 3 it
        // cycles 0, 1, 2, 0.
        rewardedVideoAd++;
        if (rewardedVideoAd>=ConsoliAds.Instance.sceneList.Length)
        {
            rewardedVideoAd = 0;
        }
        
    }

    //------------------------------------------------

    public void rewardUser()
    {

        // Each case raises its event only when it has subscribers, because invoking a null event
        // would throw a NullReferenceException.
        switch (reason)
        {
            
            case (int)RewardedVideoForReason.rewardCoins:
                Debug.Log("Reward coins to user ");
                if (onRewardCoinsEvent != null)
                {
                    onRewardCoinsEvent();
                }
                break;
            
            case (int)RewardedVideoForReason.rewardExtraTime:
                Debug.Log("Reward extra time  to user ");
                if (onRewardExtraTime != null)
                {
                    onRewardExtraTime();
                }
                break;
            
            case (int)RewardedVideoForReason.rewardHealth:
                Debug.Log("Reward extra health to user ");
                if (onRewardHealth != null)
                {
                    onRewardHealth();
                }
                break;

            case (int)RewardedVideoForReason.ExtraGernades:
                Debug.Log("Reward extra gernades to user ");
                if (onExtraGernades != null)
                {
                    onExtraGernades();
                }
                break;

            case (int)RewardedVideoForReason.ClearLevel:
                Debug.Log("skip current level and unlock next level ");
                if (onClearLevel != null)
                {
                    onClearLevel();
                }
                break;

            case (int)RewardedVideoForReason.ReplayCurrentLevel:
                Debug.Log("replay this level ");
                if (onReplayCurrentLevel != null)
                {
                    onReplayCurrentLevel();
                }
                break;

            case (int)RewardedVideoForReason.RespawnPlayer:
                Debug.Log("respawn player to last check point ");
                if (onRespawnPlayer != null)
                {
                    onRespawnPlayer();
                }
                break;

            case (int)RewardedVideoForReason.DoublePlayerHealth:
                Debug.Log("doubled the player health ");
                if (onDoublePlayerHealth != null)
                {
                    onDoublePlayerHealth();
                }
                break;

            // Out-of-range reasons only log a message, and no event is raised.
            default:
                Debug.Log("Please select the number within range ");
                break;

        }

    }




}
