/*
 * Each test pins down one rule behind the jobs by changing a single input: an argument, one value
 * in the cloud data, or one node name in the ads XML. Outputs are then checked for order, absence
 * or a toast.
 */
using Xunit;
using static ExampleRun;

// The rules that the jobs rest on, related cases grouped.
public class RuleTests
{
    const string Toast = "[android] com.example.passmsg.MainActivity.jarToast(";

    [Fact]
    public void PromoCodeRewardIsAnInAppIndexOrCoinsOrNothing()
    {
        // gold gives 500 coins. bonus names in-app index 6, which a list of five ids (indices 0 to
        // 4) doesn't have, so only a toast follows.
        InOrder(Run("onPromoCode gold\nonPromoCode bonus\n"), "[game] coins added: 500", Toast + "promo code reward issue \n don't have inapps at 6)");
    }

    [Fact]
    public void RateShareAndDiscountByLevel()
    {
        // With rate set to a level list of 2 and 4, the level 3 page shows neither popup. Both
        // appear only after the level 2 page.
        string cloud = ChangedData("stubs/playfab", "getWelcomeData.json", "\"rate\": \"90_", "\"rate\": \"2,4_");
        string output = Run("showRotationAds 3 lc\nwait 5\nshowRotationAds 2 lc\nwait 5\n", new[] { "isLevelBased=true" }, playfabRoot: cloud);
        int secondPage = output.IndexOf("> showRotationAds 2 lc");
        Assert.True(output.IndexOf("[ui] RatePopup shown") > secondPage && output.IndexOf("[ui] SharePopup shown") > secondPage, output);
        // The shipped time-based rate value conflicts with isLevelBased=true, and start-up says
        // so.
        Assert.Contains(Toast + "R should be Levels Based.)", Run("", new[] { "isLevelBased=true" }));
    }

    [Fact]
    public void RateByTime()
    {
        string output = Run("showRotationAds 1 lc\nwait 90\nshowRotationAds 2 lc\n");
        // Ninety seconds after the first lc page, the next lc page opens the rate popup, and time
        // mode never opens sharing.
        Assert.True(output.IndexOf("[ui] RatePopup shown") > output.IndexOf("> showRotationAds 2 lc"), output);
        Assert.DoesNotContain("SharePopup shown", output);
        string cloud = ChangedData("stubs/playfab", "getWelcomeData.json", "\"rate\": \"90_", "\"rate\": \"2,4_");
        Assert.Contains(Toast + "R should be time based..!)", Run("", playfabRoot: cloud));
    }

    [Fact]
    public void RotationWaitsTheAdToAdDelayAndRequestsTheNextInterstitial()
    {
        // Pages inside the ad-to-ad delay after an interstitial toast "No Ads now". The next
        // interstitial loads only during the 136-second wait.
        InOrder(Run("showRotationAds 1 menu\nshowRotationAds 1 lf\nwait 3\nshowRotationAds 1 lc\nshowRotationAds 1 ingame\nwait 136\n"),
            "[admob] interstitial shown", "> showRotationAds 1 lc", Toast + "No Ads now=", "> wait 136", "[admob] interstitial loaded");
    }

    [Fact]
    public void RotationSkipsAdsThatAreNotReadyAndWrapsItsCounter()
    {
        // The counter moves past ads that aren't ready, shows the internal ad, and resets to 0 on
        // the next lf page.
        InOrder(Run("showRotationAds 1 lf\nwait 3\nshowRotationAds 1 lf\n"), Toast + "try nextCounterLFLC=1)",
            Toast + "skipped Unity Video ad=1)", "[ui] MenuAd image internal.png", Toast + "nextCounterLFLC reset to 0)");
    }

    [Fact]
    public void RewardedVideoFallsBackInTheOrderTopRewardVideoSets()
    {
        // With AdMob's rewarded id cleared, its video never loads, so Unity's rewardedVideo plays
        // and the game is told True.
        InOrder(Run("showRotationAds 1 menu\nshowAnyRewardedVideo 0\nwait 1\n", new[] { "Admob_Reward_Video_ID=" }),
            Toast + "1Google Ad is not ready Show Unity now..)", "[unityads] rewardedVideo shown", "[game] video watched: True");
        string cloud = ChangedData("stubs/playfab", "getWelcomeData.json", "\"topRewardVideo\": \"1\"", "\"topRewardVideo\": \"2\"");
        // topRewardVideo 2 puts Unity first, and AdMob's video is not shown at all.
        string unityFirst = Run("showRotationAds 1 menu\nshowAnyRewardedVideoHere x\n", playfabRoot: cloud);
        InOrder(unityFirst, Toast + "High Priority to Unity Rewards)", "[unityads] rewardedVideo shown", "[game] video callback: True");
        Assert.DoesNotContain("[admob] rewarded video shown", unityFirst);
        // Without the menu page first, neither network has a video to show.
        Assert.Contains(Toast + "No video's availble to show..!)", Run("showAnyRewardedVideo 0\n"));
    }

    [Fact]
    public void MenuAdFallsBackToTheCommonNode()
    {
        string www = ChangedData("stubs/www", "ads2018.example/Action.xml", "<com.example.offroad ", "<com.example.elsewhere ");
        // A package node missing from the XML falls back to the common node, here with the
        // landscape image because of isLandScapeGame.
        InOrder(Run("", new[] { "isLandScapeGame=true" }, wwwRoot: www),
            "[push] OneSignal started: app common-onesignal-app, project 200000000002", "[ui] MenuAd image menu_common_L.png", "[scene] load 1");
    }

    [Fact]
    public void MissingXmlCloudDataTitleIdOrSupportEmail()
    {
        string empty = System.IO.Directory.CreateTempSubdirectory().FullName;
        // Empty data folders toast a network error, yet push falls back to local ids and scene 1
        // still loads.
        InOrder(Run("", wwwRoot: empty, playfabRoot: empty), Toast + "Network Connection Error..!)",
            "[push] OneSignal started: app local-onesignal-app, project 100000000001", "[scene] load 1");
        string output = Run("sendGmailFeebBack Hi there\n", new[] { "PlayFabTitleId=", "supportEmail=" });
        // A cleared title id fails the login, and a cleared support email toasts instead of
        // calling sendGmail.
        InOrder(output, "[game] logged in: failed", Toast + "Support Email  not mentioned in editor.!)");
        Assert.DoesNotContain("sendGmail(", output);
    }
}
