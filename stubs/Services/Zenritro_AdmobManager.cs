// Stand-in for the game's AdMob glue (the ad network can't be had here): an ad loads when its id is
// set, and showing one prints it.
using UnityEngine;

public static class Zenritro_AdmobManager
{
    public static string adMobID = string.Empty;
    public static string Admob_Reward_Video_ID = string.Empty;
    static bool interstitialLoaded, rewardedLoaded;

    public static void LoadFullScreenAd()
    {
        if (adMobID == string.Empty)
            return;
        interstitialLoaded = true;
        MonoBehaviour.print("[admob] interstitial loaded");
    }

    public static bool isAdmobFullScreenLoaded() => interstitialLoaded;

    public static bool ShowAdmobIfYouCan()
    {
        if (!interstitialLoaded)
            return false;
        interstitialLoaded = false;
        MonoBehaviour.print("[admob] interstitial shown");
        return true;
    }

    public static void loadGoogleVideoForFirstTime()
    {
        rewardedLoaded = Admob_Reward_Video_ID != string.Empty;
    }

    public static bool ShowGoogleRewardedAd()
    {
        if (!rewardedLoaded)
            return false;
        MonoBehaviour.print("[admob] rewarded video shown");
        GameConfigs2018.mee.onVideoRewarded(true);
        loadGoogleVideoForFirstTime();
        return true;
    }
}
