/*
 * Each test runs the example in its own process with scripted input lines and checks that the
 * expected lines appear in order. Some runs swap in a copy of the ads XML or the cloud data with
 * one text changed. This steers GameConfigs2018 into a different branch without touching the
 * shipped files.
 */
using Xunit;
using static ExampleRun;

// One test a job, through GameConfigs2018 as the example's scene joins it.
public class JobTests
{
    /// <summary>
    /// Calls to the device's Android plugin are printed as this class name followed by the method
    /// and its arguments.
    /// </summary>
    const string Android = "[android] com.example.passmsg.MainActivity.";

    [Fact]
    public void StartUpShowsTheMenuAdStartsPushAndLoadsTheNextScene()
    {
        // Start-up order runs as follows: the title, then push with the XML's ids, then the menu
        // ad, then scene 1. After that comes one local notification per localNotifList entry.
        InOrder(Run(""), Android + "SetTitle(Offroad Driving)", "[push] OneSignal started: app xml-onesignal-app, project 300000000003",
            "[ui] MenuAd image menu.png", "[scene] load 1", Android + "setLocalNotification(Your truck is waiting!)",
            Android + "setLocalNotification(New tracks are open)");
        // With exitAdMee cleared, start-up toasts about the references but still queries billing,
        // shows the menu ad and loads scene 1.
        InOrder(Run("", new[] { "exitAdMee=" }), Android + "jarToast(check references menu,exit,popups", "[billing] inventory of",
            "[ui] MenuAd image menu.png", "[scene] load 1");
        // Cutting the project number from the XML makes push fall back to the ids set in Program.
        string www = ChangedData("stubs/www", "ads2018.example/Action.xml", "xml-onesignal-app||300000000003", "xml-onesignal-app");
        Assert.Contains("[push] OneSignal started: app local-onesignal-app, project 100000000001", Run("", wwwRoot: www));
    }

    [Fact]
    public void CloudConfigIsAppliedAfterLogin()
    {
        string output = Run("onPromoCode summer\n");
        // The cloud config arrives after login: the inventory already lists removeadshalf, and the
        // popup and task images follow. Only then does the promo command grant its in-app.
        InOrder(output, "[game] logged in: ", "[billing] inventory of coins_5000, unlock_all_trucks, coins_20000, remove_ads, removeadshalf: nothing bought",
            "[ui] popupAdForEveryPage image popup.png", "[ui] TaskIcon_L image taskicon.png", "[game] in-app granted: unlock_all_trucks (promo)");
        // Removing the task icon entry from the cloud data still lets start-up reach billing.
        string cloud = ChangedData("stubs/playfab", "getWelcomeData.json", ",\\\"taskicon\\\":\\\"https://ads2018.example/img/taskicon.png\\\"", "");
        Assert.Contains("[billing] inventory of", Run("", playfabRoot: cloud));
    }

    [Fact]
    public void RotationShowsInterstitialThenUnityVideoThenInternalAd()
    {
        string output = Run("showRotationAds 1 menu\nshowRotationAds 1 lf\nwait 1.5\nwait 1\nwait 30\nshowRotationAds 1 lc\nwait 11\nshowRotationAds 2 prelf\nwait 1\n");
        // The lf page's rotation start and end print at once, but the interstitial shows only
        // after more than 1.5 seconds of frames. The lc page then plays Unity's video and checks
        // the level 1 achievement, and prelf shows the internal ad.
        InOrder(output, "[admob] interstitial loaded", "> showRotationAds 1 lf", "[game] rotation start", "[game] rotation end",
            "> wait 1.5", "> wait 1", "[admob] interstitial shown", "> showRotationAds 1 lc", "[unityads] video shown",
            "[playgames] not signed in: no achievement for level 1", "> showRotationAds 2 prelf", "[ui] MenuAd image internal.png");
    }

    [Fact]
    public void InternalAdIsShownInTheMenuAdPopup()
    {
        // With lflc_ads changed from 124 to 4, the first lf page shows the internal ad straight
        // away.
        string cloud = ChangedData("stubs/playfab", "getWelcomeData.json", "lflc_ads\\\":\\\"124", "lflc_ads\\\":\\\"4");
        InOrder(Run("showRotationAds 1 lf\n", playfabRoot: cloud), "> showRotationAds 1 lf", "[ui] MenuAd image internal.png");
    }

    [Fact]
    public void RewardedVideosEndInTheirCallbacks()
    {
        // showAnyRewardedVideo ends in the game's VideoWatchedCallBacks. showAnyRewardedVideoHere
        // ends in the delegate that Program's Convert builds.
        InOrder(Run("showRotationAds 1 menu\nshowAnyRewardedVideo 0\nwait 1\nshowAnyRewardedVideoHere x\n"),
            "[admob] rewarded video shown", "[game] video watched: True, reward 0", "[admob] rewarded video shown", "[game] video callback: True");
    }

    [Fact]
    public void PromoCodeIsGrantedOnce()
    {
        // The quoted " Summer" counts as the same code as summer, so the second use is refused as
        // already used, and happy is invalid.
        InOrder(Run("onPromoCode \" Summer\"\nonPromoCode summer\nonPromoCode happy\n"), "[game] in-app granted: unlock_all_trucks (promo)",
            Android + "jarToast(Successfully Promo Code activated", Android + "jarToast(Promo Code already used", Android + "jarToast(Invalid Promo Code..!)");
    }

    [Fact]
    public void SharingHandsTheLinkOrMessageToTheDevice()
    {
        // WhatsApp and Messenger get the share link, Twitter and Facebook get the given text, and
        // shareunlock opens the Facebook sharer with the link URL-encoded.
        InOrder(Run("shareWhatsapp\nshareTwitter \"Try this\"\nshareFBMessenger\nshareFB hello\nshareunlock\nShareScreehshotFullScreen\nwait 0.2\n"),
            Android + "shareWhatsapp(https://share.example/offroad/)", Android + "shareTwitter(Try this)",
            Android + "shareFBMessenger(https://share.example/offroad/)", Android + "shareFB(hello)",
            "[url] https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fshare.example%2Foffroad%2F",
            Android + "StartShareIntentMedia(Hello Share Intent, This is my text to share, , iVBORw0KGgo", ", , False, 1)");
    }

    [Fact]
    public void StoreLinksMailPopupsAndQueries()
    {
        string output = Run("sendGmailFeebBack Hi \"It works\"\nshowCustomPopup Sale Buy No Title removeadshalf\nrateNow\ngetver com.example.next\nopenURL https://example.com/x\n"
            + "isGameInstalled com.example.offroad\nisGameInstalled com.example.other\nOnRateClicked yes\nplayerstats 1\nshowRotationAds 1 lc\ngetCurrentPageid\n");
        // OnRateClicked yes adds 50 coins. The version handler call follows playerstats 1 and an
        // lc page, and getCurrentPageid, read last, returns 3.
        InOrder(output, Android + "sendGmail(Hi, It works, support@example.com)", Android + "SHOWPOPUP(Sale, Buy, No, Title, removeadshalf)",
            "[url] market://details?id=com.example.offroad", "[url] market://details?id=com.example.next",
            "isGameInstalled returned True", "isGameInstalled returned False", "[game] coins added: 50",
            "[android] com.androids.comms.androidnatives.versionhandler(/sdcard/offroad)", "getCurrentPageid returned 3");
    }
}
