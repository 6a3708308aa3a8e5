// Stand-in for the game's Unity Ads glue (the ad network can't be had here): ads are ready once
// loaded with an id set, and showing one prints it.
using UnityEngine;

public static class Zenritro_UnityAdsManager
{
    public static string UnityAdsID = string.Empty;
    static bool ready;

    public static void loadUnityads()
    {
        ready = UnityAdsID != string.Empty;
    }

    public static bool ShowUnityRewardedAd(string placementId)
    {
        if (!ready)
            return false;
        MonoBehaviour.print("[unityads] " + placementId + " shown");
        if (placementId == "rewardedVideo")
            GameConfigs2018.mee.onVideoRewarded(true);
        return true;
    }
}
