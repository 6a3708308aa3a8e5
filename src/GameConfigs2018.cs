using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using Prime31;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml;

/// <summary>
/// Central ad, PlayFab and sharing hub. Awake publishes the instance through the static mee, so
/// later instances replace it, and many static fields are read by other classes.
/// </summary>
public class GameConfigs2018 : MonoBehaviour
{
    public static bool isTester = false;
    public static int AdsetupSceneIndex = 0;
    public static bool isLandScapeGame = false;

    #region PLAYFAB
    public string PlayFabTitleId = string.Empty;
    bool onlyOneTimeLogin = false;
    public static string myPlayfabID = string.Empty;
    #endregion
    #region Admob
    public string adMobID = string.Empty;
    public string UnityAdsID = string.Empty;
    public string Admob_Reward_Video_ID = string.Empty;
    [TextArea]
    public string publickey = string.Empty;
    #endregion
    public string promoCode1 = "happy_2";
    public string promoCode2 = "levels_4";
    public string promoCode3 = "bribevia393_3";
    public string[] inappIds_All = null;
    public string[] inappIds_Buy_OneTimeOnly = null;
    /// <summary>
    /// Separator for the "popupad" and "internalad" cloud values, which have the form
    /// id==image==link.
    /// </summary>
    public static string[] Seps = { "==" };
    /// <summary>
    /// Separator for the "onesignal" XML attribute, which holds two IDs as first||second.
    /// </summary>
    public static string[] SetsSeps = { "||" };
    public static Dictionary<string, string> finalDataDictionary;
    public static Dictionary<string, string> FinalData;
    public static string moreGamePubId = string.Empty;
    string vunglePlacementID = string.Empty;
    public string uponsharelink = "http://share.example/trainsim2016/fb/";
    public List<int> ratingTimeInLevels = new List<int>();
    public List<int> shareInLevels = new List<int>();
    public List<int> discountInLevels = new List<int>();
    public bool isLevelBased = false;
    [System.Serializable]
    public enum GameCategory
    {
        Action,
        Casual,
        Simulation,
       Match3,
        Puzzle,
        Tapping,
        Innovative,
        Racing,
        Driving
    }
    public GameCategory ThisGameCategory = GameCategory.Action;

    private int nextCounterUPl = 0, nextCounterLFLC = 0;
    public static AdsPageType currentPageType = AdsPageType.none;
    /// <summary>
    /// Ad rotation strings. Each character is one slot: '1' AdMob interstitial, '2' Unity video,
    /// '3' Vungle, '4' internal ad. The cloud can replace both.
    /// </summary>
    string UpL_Ads = string.Empty, LFLC_Ads = "12";
    bool needPreFailAd = false;
    private float popUpTiming = 1;
    /// <summary>
    /// Default delays of 1 s. A cloud value of "0" leaves the default in place.
    /// </summary>
    static float LFDelay = 1, LFDelayPre = 1, LCDelay = 1, LCDelayPre = 1;
    public static int currentLevel = 1;
    public static Sprite popupAdImg;
    private static int currentLoop = 0;
    public static string menuAdClickLink = string.Empty;
    public static string popupAdClickLink = string.Empty;
    public int ratingTimeInSec = 0;
    public static int ratingCoins = 0, shareCoins = 0;
    public static string discountID;
    public static string discountMessage = "Flat 50% off..Hurry Up.!";
    public static string rateMessage = "Do you love playing? Please rate";
    public static string shareMessage = "If you enjoy playing, please take a moment to share it.!";
    public static string NoAdsDone = "noadsdata";

    public static string gameName;

    public int AdtoAdDealy = 60;
    private int requestAt = 75;
    string totalAds = "12";
    /// <summary>
    /// Starts negative so the first Time.time &gt; adshowenAt + AdtoAdDealy test can pass at once,
    /// before any ad has been shown.
    /// </summary>
    public static float adshowenAt = -90;
    public static GameConfigs2018 mee;

    public MenuAdPopup menuAdMee;
    public ExitNewUI exitAdMee;
    public GameObject Allpopups;
    public static string packageID = "com.elvomex.offroad.driving2";
    public static bool fromPromo = false;
    private static bool firstTimeAdmob = true;
    [HideInInspector]
    public string supportEmail = string.Empty;
    private string RewardVideoTop = "1";
    private static int JPG = 0, PNG = 1;
    protected ONVideoCallBack myCurrentCallBAck;
    public static GTARewardType currentRewardDetrails;
    public delegate void ONVideoCallBack(bool done);
    public int videoRewardCoinsToAdd = 0;
    public static int adCounterForInternalAds = 0;
    public static string linknewver = string.Empty;
    public static string andspath = string.Empty;
    public GameConfigs2018()
    {

    }
    /// <summary>
    /// Checks the inspector setup, publishes static settings to the ad, IAP and promo managers, and
    /// starts the category XML download that later moves the setup scene on.
    /// </summary>
    void Awake()
    {
        gameName = Application.productName;
        if (menuAdMee == null || exitAdMee == null || Allpopups == null)
        {
            Zenritro_Utils2018.jarToast("check references menu,exit,popups \n in the inspector of GameConfigs2018", false);
        }


        if (menuAdMee != null)
            menuAdMee.gameObject.SetActive(true);
        if (exitAdMee != null)
            exitAdMee.gameObject.SetActive(true);
        if (Allpopups != null)
            Allpopups.SetActive(true);

        if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            isLandScapeGame = true;
        }

        // The scene that holds this object is taken as the setup scene. Every path forward loads
        // the next build index after it.
        AdsetupSceneIndex = SceneManager.GetActiveScene().buildIndex;

        mee = this;
        // Replaces the inspector default with the package ID reported by the Android plugin. The
        // XML lookup and cloud calls below depend on it.
        packageID = new AndroidJavaClass("com.example.passmsg.MainActivity").CallStatic<string>("getPackageID");
        PlayFabSettings.TitleId = PlayFabTitleId;

        if (videoRewardCoinsToAdd == 0)
            Zenritro_Utils2018.jarToast("Add VideoAdrewardCoins in gameConfigs");

        //========LoadMenuData IMMEDIATLY AT FIRST SCENE===========

        string myCateg = "https://ads2018.example/" + ThisGameCategory.ToString() + ".xml";
        // Started only after packageID is set, because the XML node is chosen by package ID.
        StartCoroutine(LoadMyCategoryData(myCateg));

        if (adMobID.Contains(" "))
            Zenritro_Utils2018.jarToast("AdmobID having empty spaces..!");
        if (Admob_Reward_Video_ID.Contains(" "))
            Zenritro_Utils2018.jarToast("Admob_Reward_Video_ID having empty spaces..!");
        if (UnityAdsID.Contains(" "))
            Zenritro_Utils2018.jarToast("UnityAdsID having empty spaces..!");
        if (publickey.Contains(" "))
            Zenritro_Utils2018.jarToast("publickey having empty spaces..!", true);
        if (promoCode1.Contains(" "))
            Zenritro_Utils2018.jarToast("promoCode1 having empty spaces..!", true);
        if (promoCode2.Contains(" "))
            Zenritro_Utils2018.jarToast("promoCode2 having empty spaces..!", true);
        if (promoCode3.Contains(" "))
            Zenritro_Utils2018.jarToast("promoCode3 having empty spaces..!", true);

        if (!promoCode1.Contains("_"))
            Zenritro_Utils2018.jarToast("promoCode1 wrong format _ missing", true);
        if (!promoCode2.Contains("_"))
            Zenritro_Utils2018.jarToast("promoCode2 wrong format _ missing", true);
        if (!promoCode3.Contains("_"))
            Zenritro_Utils2018.jarToast("promoCode3 wrong format _ missing", true);

        Zenritro_AdmobManager.adMobID = adMobID;
        Zenritro_AdmobManager.Admob_Reward_Video_ID = Admob_Reward_Video_ID;
        Zenritro_UnityAdsManager.UnityAdsID = UnityAdsID;
        Zenritro_IABManager.AndroidPublicKey = publickey;
        Zenritro_Utils2018.promoCode1 = promoCode1;
        Zenritro_Utils2018.promoCode2 = promoCode2;
        Zenritro_Utils2018.promoCode3 = promoCode3;
        // inappIds_All must be assigned in the inspector. A null array throws here.
        for (int i = 0; i < inappIds_All.Length; i++)
        {
            if (inappIds_All[i].Contains(" "))
                Zenritro_Utils2018.jarToast("Inapp at " + (i + 1) + " contains empty spaces..!");
        }

        Zenritro_Utils2018.localNotifList = localNotifList;
        // Delayed 1 s, after localNotifList has been handed to the utility class.
        Invoke("createLocalNotifs", 1.0f);

        new AndroidJavaClass("com.example.passmsg.MainActivity").CallStatic("SetTitle", Application.productName);
    }
    public string[] localNotifList;
    void createLocalNotifs()
    {
        Zenritro_Utils2018.StartLocalNotifications();
    }
    /// <summary>
    /// Downloads the category XML, then shows the menu ad or skips it. Every path ends by loading
    /// the scene after the setup scene, either directly, after the image load, or through
    /// backUpMenuGo.
    /// </summary>
    IEnumerator LoadMyCategoryData(string xmlpath)
    {
        WWW xmldata = new WWW(xmlpath);
        yield return xmldata;

        // Runs whether the download failed or not, so the PlayFab login does not depend on the
        // XML.
        PlayfabLogin();
        if (string.IsNullOrEmpty(xmldata.error) && xmldata.text != null && xmldata.text.Length > 2)
        {
            // Fallback: if the menu image has not finished after 10 s, the game still leaves the
            // setup scene. Each path that advances on its own cancels this first, so the scene is
            // loaded only once.
            Invoke("backUpMenuGo", 10);
            var categoryXml = new XmlDocument();
            // With no resolver, the downloaded document cannot pull in external DTDs or entities.
            categoryXml.XmlResolver = null;
            categoryXml.LoadXml(xmldata.text);

            // A node named after this package takes priority. Otherwise the shared "common" node
            // supplies linkto and mimg.
            XmlNode packAdNode = categoryXml.SelectSingleNode("games/" + packageID); //games
            if (packAdNode != null)
            {
                menuAdClickLink = packAdNode.Attributes.GetNamedItem("linkto").Value;
            } else
            {
                packAdNode = categoryXml.SelectSingleNode("games/common"); //games
                menuAdClickLink = packAdNode.Attributes.GetNamedItem("linkto").Value;
            }
            string menuImgLink = packAdNode.Attributes.GetNamedItem("mimg").Value;
            // An image link of 2 characters or fewer means there is no menu ad, so the game
            // advances at once.
            if (menuImgLink.Length > 2)
                StartCoroutine(LoadMenuAdImmediately(menuImgLink));
            else
            {
                CancelInvoke("backUpMenuGo");
                if (SceneManager.GetActiveScene().buildIndex == AdsetupSceneIndex)
                    SceneManager.LoadScene(AdsetupSceneIndex + 1);
            }

            XmlNode oneSignalNode = packAdNode.Attributes.GetNamedItem("onesignal");
            // OneSignal IDs come from XML only when the attribute holds the || separator.
            // Otherwise, and when the download fails, local IDs are used if the push component
            // asks for XML IDs.
            if (oneSignalNode != null && !string.IsNullOrEmpty(oneSignalNode.Value) && oneSignalNode.Value.Contains(SetsSeps[0]))
            {
                if (PushNotificator.mee.updateOneSignalIDsFromXML)
                {
                    string[] oneSignalIDs = oneSignalNode.Value.Split(SetsSeps, System.StringSplitOptions.None);
                    PushNotificator.mee.initOneSignalWithDisID(oneSignalIDs[0], oneSignalIDs[1]);
                }
            } else
            {
                if (PushNotificator.mee.updateOneSignalIDsFromXML)
                {
                    PushNotificator.mee.initOneSignalLocally();
                }
            }

        }
        else
        {
            if (PushNotificator.mee.updateOneSignalIDsFromXML)
            {
                PushNotificator.mee.initOneSignalLocally();
            }
            Zenritro_Utils2018.jarToast("menu immediate xml error..!" + xmldata.error, true);
            CancelInvoke("backUpMenuGo");
            if (SceneManager.GetActiveScene().buildIndex == AdsetupSceneIndex)
                SceneManager.LoadScene(AdsetupSceneIndex + 1);
        }
    }

    /// <summary>
    /// Sessions 0, 1 and 2 trigger pvers on this same object. Any other value does nothing.
    /// </summary>
    public void playerstats(int sess)
    {
        if (sess > -1 && sess < 3)
        {
            gameObject.SendMessage("pvers", SendMessageOptions.DontRequireReceiver);
        }
    }
    void backUpMenuGo()
    {
        if (SceneManager.GetActiveScene().buildIndex == AdsetupSceneIndex)
            SceneManager.LoadScene(AdsetupSceneIndex + 1);
    }
    /// <summary>
    /// Landscape games load an "_L" variant of the image, e.g. "ad.jpg?v" becomes "ad_L.jpg?v".
    /// Text after a second ".jpg" or ".png" is dropped.
    /// </summary>
    IEnumerator LoadMenuAdImmediately(string imgLink)
    {
        if (imgLink.Contains(".jpg"))
        {
            string[] tmp = imgLink.Split(new string[] { ".jpg" }, System.StringSplitOptions.None);
            if (isLandScapeGame)
                imgLink = tmp[0] + "_L.jpg" + tmp[1];
        }
        else if (imgLink.Contains(".png"))
        {
            string[] tmp = imgLink.Split(new string[] { ".png" }, System.StringSplitOptions.None);
            if (isLandScapeGame)
                imgLink = tmp[0] + "_L.png" + tmp[1];
        }

        WWW mimgwww = new WWW(imgLink);
        yield return mimgwww;

        if (string.IsNullOrEmpty(mimgwww.error))
        {
            // The ad is shown only if the player is still on the setup scene. If backUpMenuGo has
            // already moved on, it is skipped.
            if (SceneManager.GetActiveScene().buildIndex == AdsetupSceneIndex)
            {
                menuAdMee.ShowMenuAd(mimgwww.texture);
            }
        } else
        {
            Zenritro_Utils2018.jarToast("immediate menu:" + mimgwww.error, true);
            print("Zenritro immediate menu not loaded=" + mimgwww.error + " link=" + imgLink);
        }
        // Runs on success and on failure, so the setup scene is always left once the image request
        // ends.
        CancelInvoke("backUpMenuGo");
        if (SceneManager.GetActiveScene().buildIndex == AdsetupSceneIndex)
            SceneManager.LoadScene(AdsetupSceneIndex + 1);
    }
    public void getver(string link)
    {
        linknewver = link;
    }
    void OnEnable()
    {

    }
    void Start()
    {
        // Turns each popup on and then off, so its activation code runs once while it stays
        // hidden.
        foreach (Transform item in Allpopups.transform)
        {
            item.gameObject.SetActive(true);
            item.gameObject.SetActive(false);
        }
    }
    void loadBigAdsNow()
    {
        Zenritro_UnityAdsManager.loadUnityads();
        Zenritro_AdmobManager.loadGoogleVideoForFirstTime();

        // The flag is written once, on the first menu visit after install, and never cleared here.
        if (!PlayerPrefs.HasKey("firsttimeinstall"))
        {
            PlayerPrefs.SetString("firsttimeinstall", "true");
        }
    }

    //PlayFab Methods Starts Here
    public void PlayfabLogin()
    {
        // The flag is set before the request, so a failed login is not retried during this
        // session.
        if (onlyOneTimeLogin)
            return;
        onlyOneTimeLogin = true;
        // The custom ID is the device ID plus a fixed suffix. With CreateAccount, a new device
        // gets a new PlayFab account.
        var request = new LoginWithCustomIDRequest { TitleId = PlayFabTitleId, CreateAccount = true, CustomId = SystemInfo.deviceUniqueIdentifier + "girl1" };
        PlayFabClientAPI.LoginWithCustomID(request,
        (result) =>
        {
            myPlayfabID = result.PlayFabId;
            gameObject.SendMessage("onPlayfabLoggedIn", myPlayfabID, SendMessageOptions.DontRequireReceiver);
            GetPubData();
            if (result.NewlyCreated)
            {

            }
        },
        (error) =>
        {
            // Receivers get an empty ID on failure, so onPlayfabLoggedIn fires in both outcomes.
            gameObject.SendMessage("onPlayfabLoggedIn", string.Empty, SendMessageOptions.DontRequireReceiver);
        }
        );
    }

    void GetPubData(List<string> keys = null)
    {
        // Sent to the cloud as "1" for portrait and "2" for landscape. loadInternalAd uses the
        // same rule.
        string gameCateg = "1";
        if (isLandScapeGame)
            gameCateg = "2";
        var request = new ExecuteCloudScriptRequest() { FunctionName = "getWelcomeData", FunctionParameter = new { GameCateg = gameCateg, Pack = packageID }, GeneratePlayStreamEvent = false };

        PlayFabClientAPI.ExecuteCloudScript(request, (result) =>
        {
            JsonObject jsonResult = (JsonObject)result.FunctionResult;
            if (jsonResult != null)
            {
                object messageValue;
                jsonResult.TryGetValue("FinalObj", out messageValue);
                // "FinalObj" is a JSON string holding a flat string-to-string map.
                finalDataDictionary = PlayFab.Json.PlayFabSimpleJson.DeserializeObject<Dictionary<string, string>>(messageValue.ToString(), PlayFab.Internal.PlayFabUtil.ApiSerializerStrategy);

                setValuesFromCloud(finalDataDictionary);
                // Internal ads are fetched only when a '4' slot appears in either rotation string.
                if (UpL_Ads.Contains("4") || LFLC_Ads.Contains("4"))
                {
                    mee.loadInternalAd();
                }
            } else
            {
                Zenritro_Utils2018.jarToast("Cloud Error 2018");
            }
        }, (error) =>
        {
            Zenritro_Utils2018.jarToast("Network Connection Error..!");
        });
    }
    /// <summary>
    /// Applies the cloud settings. Missing keys keep their current values. A malformed number in
    /// any parsed field throws and stops the rest of this method.
    /// </summary>
    private void setValuesFromCloud(Dictionary<string, string> dataa)
    {
        FinalData = dataa;
        if (dataa.ContainsKey("addelay") && dataa["addelay"] != null && dataa["addelay"] != string.Empty)
            AdtoAdDealy = int.Parse(dataa["addelay"]);
        // requestAt is how long after an interstitial is shown the next one is requested. With a
        // delay of 60: requestAt = 45, adshowenAt = -60. Delays under 15 use requestAt = 1,
        // adshowenAt = -1.
        if (AdtoAdDealy < 15)
        {
            requestAt = 1;
            adshowenAt = -1;
        } else
        {
            requestAt = AdtoAdDealy - 15;
            adshowenAt = -AdtoAdDealy;
        }

        if (FinalData.ContainsKey("exitimages") && exitAdMee != null)
        {
            exitAdMee.loadAllExitImages();
        }
        if (FinalData.ContainsKey("rate"))
        {
            // Format "when_coins_message". In level-based games "when" must be a comma list, e.g.
            // "3,6,9_50_text" (a single level without a comma is rejected). Otherwise "when" is a
            // number of seconds.
            string[] rateTime = FinalData["rate"].Split('_');
            if (rateTime.Length > 2)
            {
                if (isLevelBased)
                {
                    if (rateTime[0].Contains(","))
                    {
                        ratingTimeInLevels = new List<int>();
                        for (int i = 0; i < rateTime[0].Split(',').Length; i++)
                        {
                            ratingTimeInLevels.Add(int.Parse(rateTime[0].Split(',')[i]));
                        }
                    } else
                    {
                        Zenritro_Utils2018.jarToast("R should be Levels Based.");
                    }
                } else
                {
                    if (!rateTime[0].Contains(","))
                    {
                        ratingTimeInSec = int.Parse(rateTime[0]);
                    } else
                    {
                        Zenritro_Utils2018.jarToast("R should be time based..!");
                    }
                }
                ratingCoins = int.Parse(rateTime[1]);
                rateMessage = rateTime[2];
            }
        }
        if (FinalData.ContainsKey("share"))
        {
            string[] shareData = FinalData["share"].Split('_');
            // Same "when_coins_message" format as "rate". In time-based games the first part is
            // ignored.
            if (shareData.Length > 2)
            {
                if (isLevelBased)
                {
                    if (shareData[0].Contains(","))
                    {
                        shareInLevels = new List<int>();
                        for (int i = 0; i < shareData[0].Split(',').Length; i++)
                        {
                            shareInLevels.Add(int.Parse(shareData[0].Split(',')[i]));
                        }
                    } else
                    {
                        Zenritro_Utils2018.jarToast("R should be Levels Based.");
                    }
                }
                shareCoins = int.Parse(shareData[1]);
                shareMessage = shareData[2];
            }
        }
        if (FinalData.ContainsKey("discounthalf"))
        {
            string[] discountData = FinalData["discounthalf"].Split('_');
            // Format "levels_productId_message". The product ID is appended to inappIds_All each
            // time this method runs.
            if (discountData.Length > 2)
            {
                if (isLevelBased)
                {
                    if (discountData[0].Contains(","))
                    {
                        discountInLevels = new List<int>();
                        for (int i = 0; i < discountData[0].Split(',').Length; i++)
                        {
                            discountInLevels.Add(int.Parse(discountData[0].Split(',')[i]));
                        }
                    } else
                    {
                        Zenritro_Utils2018.jarToast("R should be Levels Based.");
                    }
                }
                discountID = discountData[1];
                discountMessage = discountData[2];
                print("Discount ID = " + discountID);
                List<string> inappIdsList = new List<string>();
                foreach (string inappId in mee.inappIds_All)
                {
                    inappIdsList.Add(inappId);
                }
                inappIdsList.Add(discountID);
                // Marks the discount product as one-time in PlayerPrefs under "<id>onetime".
                PlayerPrefs.SetInt(discountID + "onetime", 1);
                mee.inappIds_All = inappIdsList.ToArray();
            }
        }

        if (FinalData.ContainsKey("uponlink"))
        {
            uponsharelink = FinalData["uponlink"];
        }
        if (FinalData.ContainsKey("moregamepubid"))
        {
            // Only a bare publisher ID is kept. Values that look like an HTML page or URL are
            // ignored.
            if (!FinalData["moregamepubid"].Contains(".html") && !FinalData["moregamepubid"].Contains("http"))
                moreGamePubId = FinalData["moregamepubid"];
        }

        if (FinalData.ContainsKey("lclfrotads"))
        {
            totalAds = FinalData["lclfrotads"];
        }
        if (FinalData.ContainsKey("popupad"))
        {
            string[] popupAdParts = FinalData["popupad"].Split(Seps, System.StringSplitOptions.RemoveEmptyEntries);
            // Needs all three parts: package ID, image URL, click link.
            if (popupAdParts.Length > 2)
            {
                popupAdForEveryPage.mypackageID = popupAdParts[0];
                popupAdClickLink = popupAdParts[2];
                StartCoroutine(LoadImageForPopup(popupAdParts[1]));
            }
        }
        if (dataa.ContainsKey("lfdelay") && dataa["lfdelay"] != "0")
            LFDelay = float.Parse(dataa["lfdelay"]);
        if (dataa.ContainsKey("lfdelaypre") && dataa["lfdelaypre"] != "0")
            LFDelayPre = float.Parse(dataa["lfdelaypre"]);
        if (dataa.ContainsKey("lcdelay") && dataa["lcdelay"] != "0")
            LCDelay = float.Parse(dataa["lcdelay"]);
        if (dataa.ContainsKey("lcdelaypre") && dataa["lcdelaypre"] != "0")
            LCDelayPre = float.Parse(dataa["lcdelaypre"]);
		if (dataa.ContainsKey("topRewardVideo") && dataa["topRewardVideo"] != string.Empty && dataa["topRewardVideo"] != null)
			RewardVideoTop = dataa["topRewardVideo"];
		// The key's presence alone turns on tester mode, whatever its value.
		if (dataa.ContainsKey("istester"))
            isTester = true;
        if (FinalData.ContainsKey("socialcoins") && FinalData["socialcoins"] == "yes")
        {
            NewUI.needSocial = true;
        }
        // "extrakeys" is a nested JSON string with optional settings of its own.
        if (dataa.ContainsKey("extrakeys") && dataa["extrakeys"] != string.Empty && dataa["extrakeys"] != null)
        {
            Dictionary<string, string> extraKeysData = PlayFab.Json.PlayFabSimpleJson.DeserializeObject<Dictionary<string, string>>(dataa["extrakeys"], PlayFab.Internal.PlayFabUtil.ApiSerializerStrategy);
            if (extraKeysData != null)
            {
                if (extraKeysData.ContainsKey("needPreFailAd") && extraKeysData["needPreFailAd"] != null)
                {
                    needPreFailAd = (1 == int.Parse(extraKeysData["needPreFailAd"]));
                }

                if (extraKeysData.ContainsKey("vplacement") && extraKeysData["vplacement"] != null)
                {
                    vunglePlacementID = extraKeysData["vplacement"];
                }
                // Cloud promo codes replace the local ones only when they have the name_reward
                // form.
                if (extraKeysData.ContainsKey("p1") && extraKeysData["p1"] != null
                    && extraKeysData["p1"].Contains("_"))
                {
                    Zenritro_Utils2018.promoCode1 = extraKeysData["p1"];
                }
                if (extraKeysData.ContainsKey("p2") && extraKeysData["p2"] != null
                    && extraKeysData["p2"].Contains("_"))
                {
                    Zenritro_Utils2018.promoCode2 = extraKeysData["p2"];
                }
                if (extraKeysData.ContainsKey("p3") && extraKeysData["p3"] != null
                    && extraKeysData["p3"].Contains("_"))
                {
                    Zenritro_Utils2018.promoCode3 = extraKeysData["p3"];
                }
                if (extraKeysData.ContainsKey("upl_ads") && extraKeysData["upl_ads"] != null)
                {
                    UpL_Ads = extraKeysData["upl_ads"];
                }
                if (extraKeysData.ContainsKey("lflc_ads") && extraKeysData["lflc_ads"] != null)
                {
                    LFLC_Ads = extraKeysData["lflc_ads"];
                }
                if (extraKeysData.ContainsKey("taskdata") && extraKeysData["taskdata"] != null)
                {
                    Tasksetup.setMyTaskKey(extraKeysData["taskdata"]);
                    if (extraKeysData.ContainsKey("taskicon"))
                        StartCoroutine(LoadTaskIcon(extraKeysData["taskicon"]));
                }
                if (extraKeysData.ContainsKey("andss") && extraKeysData["andss"] != null)
                {
                    andspath = extraKeysData["andss"];
                }
            }

        }
        // Runs after any discount product has been added to inappIds_All.
        Zenritro_IABManager.mee.queryInventory();

        if (isTester)
        {
            var request = new UpdateUserTitleDisplayNameRequest();
            // The tester's display name is device model plus device name with every
            // non-alphanumeric character removed.
            request.DisplayName = Regex.Replace(SystemInfo.deviceModel + SystemInfo.deviceName, "[^0-9a-zA-Z]+", string.Empty);
            PlayFabClientAPI.UpdateUserTitleDisplayName(request,
           (result) =>
           {
           },
           (error) =>
           {
           }
         );
        }
    }
    public void showWebViewAt(int idd)
    {
        if (FinalData != null)
        {
			
        }
    }
    /// <summary>
    /// Picks and shows the next ad for a page. inLoop marks an internal retry after a slot could
    /// not be filled. Only the outer call sends showRotationAds_Start and _End, and currentLoop
    /// caps the retries at one pass over totalAds.
    /// </summary>
    public void showRotationAds(int levelNumber, AdsPageType _currentPageType, bool inLoop = false)
    {
        if (!inLoop)
        {
            gameObject.SendMessage("showRotationAds_Start", SendMessageOptions.DontRequireReceiver);
        }

        if (currentPageType == _currentPageType && !inLoop)
        {
            if (currentPageType != AdsPageType.ingame && currentPageType != AdsPageType.upgradeOrLevelSelection)
            {

            }
        }
        currentPageType = _currentPageType;
        currentLevel = levelNumber;

        if (currentPageType == AdsPageType.upgradeOrLevelSelection)
        {
            // Upgrade/level-selection pages use UpL_Ads. lf, lc and prelf pages share LFLC_Ads and
            // its counter.
            totalAds = UpL_Ads;
            // The slot counter wraps to the start when it runs past the end of the string.
            if (nextCounterUPl >= UpL_Ads.Length)
            {
                nextCounterUPl = 0;
                if (UpL_Ads.Length != 0) //it should be 0 because no ads can be there..!
                    Zenritro_Utils2018.jarToast("nextCounterUPl reset to 0", true);
            }
            if (totalAds.Length == 0)
            {
                Zenritro_Utils2018.jarToast("No Ads in UpL", true);
                gameObject.SendMessage("showRotationAds_End", SendMessageOptions.DontRequireReceiver);
                return;
            }
        }
        if (currentPageType == AdsPageType.lf || currentPageType == AdsPageType.lc || _currentPageType == AdsPageType.prelf)
        {
            totalAds = LFLC_Ads;
            if (nextCounterLFLC >= LFLC_Ads.Length)
            {
                nextCounterLFLC = 0;
                Zenritro_Utils2018.jarToast("nextCounterLFLC reset to 0", true);
            }
            if (totalAds.Length == 0)
            {
                Zenritro_Utils2018.jarToast("No Ads in LFLC", true);
            }
        }

        // Pre-fail ads are off unless the cloud sets needPreFailAd to 1.
        if (_currentPageType == AdsPageType.prelf && !needPreFailAd)
        {
            Zenritro_Utils2018.jarToast("No prefail ads", true);
            if (!inLoop)
                gameObject.SendMessage("showRotationAds_End", SendMessageOptions.DontRequireReceiver);
            return;
        }
        // In-game pages show nothing. They may only start an interstitial request that was
        // deferred while another page was active.
        if (_currentPageType == AdsPageType.ingame)
        {
            loadAdmobForIngame();

            if (canrequestAdInIngameNow)
            {
                nextRequest();
                canrequestAdInIngameNow = false;
            }

            if (!inLoop)
                gameObject.SendMessage("showRotationAds_End", SendMessageOptions.DontRequireReceiver);
            return;
        }
        if (_currentPageType == AdsPageType.menu)
        {
            loadBigAdsNow();
            if (UpL_Ads.Contains("1"))
            {
                loadAdmobForIngame();
            }
            if (!inLoop)
                gameObject.SendMessage("showRotationAds_End", SendMessageOptions.DontRequireReceiver);
            return;
        }
        if (_currentPageType == AdsPageType.upgradeOrLevelSelection)
        {

        }
        else
        {
            if (_currentPageType == AdsPageType.lf) // nothing to do....Either show lf/lc
            {

            }
            else if (_currentPageType == AdsPageType.lc)
            {
                // The achievement check runs 10 s after a level-complete page, and only on the
                // outer call.
                if (!inLoop)
                    Invoke("AchDelay", 10);
            }
        }

        if (inLoop)
            currentLoop++;
        else
            currentLoop = 0;

        // Each retry moves currentLoop up by one. After totalAds.Length attempts the rotation
        // gives up. An empty LFLC_Ads also stops here, before any character is indexed.
        if (currentLoop >= totalAds.Length)
        {
            Zenritro_Utils2018.jarToast("No ads, All Ads are not ready...!", true);
            return;
        }

        if (_currentPageType == AdsPageType.lc || _currentPageType == AdsPageType.lf || _currentPageType == AdsPageType.prelf || _currentPageType == AdsPageType.upgradeOrLevelSelection)
        {
            // An ad is allowed once AdtoAdDealy seconds have passed since the last one, or at any
            // time while an AdMob interstitial is already loaded.
            if (Time.time > adshowenAt + AdtoAdDealy || Zenritro_AdmobManager.isAdmobFullScreenLoaded())
            {
                char adtyp = ' ';
                if (currentPageType == AdsPageType.upgradeOrLevelSelection)
                {
                    adtyp = totalAds[nextCounterUPl];
                }
                else
                {
                    adtyp = totalAds[nextCounterLFLC];
                }

                // The '1' slot does not move its counter here. showAbMobAdFinal5 moves it after
                // the delay, on success or when it falls back to the next slot.
                if (adtyp == '1' && PlayerPrefs.GetString(NoAdsDone) != "true")
                {
                    if (_currentPageType == AdsPageType.prelf)
                        Invoke("showAbMobAdFinal5", LFDelayPre);
                    else if (_currentPageType == AdsPageType.lf)
                    {
                        Invoke("showAbMobAdFinal5", LFDelay);
                        Zenritro_Utils2018.showPopupNotificationAt("Come back and play level " + currentLevel + " now..!");
                    } else if (_currentPageType == AdsPageType.lc)
                        Invoke("showAbMobAdFinal5", LCDelay);
                    else
                    {
                        Zenritro_Utils2018.jarToast("No Delay=" + 1, true);
                        Invoke("showAbMobAdFinal5", 1);
                    }

                } else if (adtyp == '2' && PlayerPrefs.GetString(NoAdsDone) != "true")
                {
                    if (currentPageType == AdsPageType.upgradeOrLevelSelection)
                        nextCounterUPl++;
                    else
                        nextCounterLFLC++;

                    // If no Unity video is ready, the rotation retries with the next slot.
                    if (!Zenritro_UnityAdsManager.ShowUnityRewardedAd("video"))
                    {
                        if (isTester)
                            Zenritro_Utils2018.jarToast("skipped Unity Video ad=" + currentLevel);
                        showRotationAds(currentLevel, currentPageType, true);
                    }
                } else if (adtyp == '3' && PlayerPrefs.GetString(NoAdsDone) != "true")
                {
                    if (currentPageType == AdsPageType.upgradeOrLevelSelection)
                        nextCounterUPl++;
                    else
                        nextCounterLFLC++;
                    vungleLvLcad();
                }
                else if (adtyp == '4')
                {
                    if (currentPageType == AdsPageType.upgradeOrLevelSelection)
                        nextCounterUPl++;
                    else
                        nextCounterLFLC++;
                    // Internal ads advance a separate server-side counter, and a fresh internal ad
                    // is fetched 10 s later.
                    adCounterForInternalAds++;
                    internalAd();
                    Invoke("loadInternalWithDelay", 10);
                }
            }
            else
            {
                Zenritro_Utils2018.jarToast("No Ads now=" + Time.time + " !> " + (adshowenAt + AdtoAdDealy) + " Noads=" + PlayerPrefs.GetString(NoAdsDone), true);
            }
        }

        if (!isLevelBased)
        {
			// Time-based rating prompt: it opens once ratingTimeInSec has passed since popUpTiming
			// (starting at 1 s), and the timer restarts each time it opens.
			if (ratingTimeInSec != 0 && Time.time > popUpTiming + ratingTimeInSec)
            {
                if (PlayerPrefs.GetString("rated") != "true")
                {
                    RatePopup.Instance.Open(gameName, rateMessage);
                    print("dev showing rating2");
                    popUpTiming = Time.time;
                } else
                {
                    print("dev already rated..");
                    if (isTester)
                        Zenritro_Utils2018.jarToast("Already rated..!");
                }
            }
        } else
        {
			if (ratingTimeInLevels.Contains(levelNumber) && _currentPageType == AdsPageType.lc)
            {
                if (PlayerPrefs.GetString("rated") != "true")
                {
                    print("Opening rate popup.....");
                    // Delayed past LCDelay, so the popup comes after the level-complete
                    // interstitial scheduled with LCDelay.
                    Invoke("openRateWithDelay", LCDelay + 1f);
                } else
                {
                    if (isTester)
                        Zenritro_Utils2018.jarToast("Already rated..!");
                }
            }

			if (shareInLevels.Contains(levelNumber) && _currentPageType == AdsPageType.lc)
            {
                Invoke("openShareWithDelay", LCDelay + 1f);
            }
			if (discountInLevels.Contains(levelNumber) && _currentPageType == AdsPageType.lc)
            {
                Invoke("openDiscountWithDelay", LCDelay + 1f);
            }
        }
        SendEventToApsFlyer(currentPageType);
        if (!inLoop)
        {
            gameObject.SendMessage("showRotationAds_End", SendMessageOptions.DontRequireReceiver);
        }
    }
    void loadInternalWithDelay()
    {
        mee.loadInternalAd();
    }
    void AchDelay()
    {
        Zenritro_GPGManager.checkAchievementUnlock(currentLevel);
    }
    void openRateWithDelay()
    {
        RatePopup.Instance.Open(gameName, rateMessage);
    }
    void openShareWithDelay()
    {
        SharePopup.Instance.Open(gameName, shareMessage);
    }

    void openDiscountWithDelay()
    {
    }
    void vungleLvLcad()
    {
    }
    public Texture2D currentImageforInternalAd;
    /// <summary>
    /// Shows the cached internal image. Promo-style links (without "//") are shown even after ads
    /// were removed. With no image yet, the rotation retries with the next slot.
    /// </summary>
    void internalAd()
    {
        if (currentImageforInternalAd != null)
            if (PlayerPrefs.GetString(NoAdsDone) != "true" || !menuAdClickLink.Contains("//"))
            {
                menuAdMee.ShowMenuAd(currentImageforInternalAd);
                adshowenAt = Time.time;
            }
            else
            { }
        else
        {
            if (isTester)
                Zenritro_Utils2018.jarToast("skipped internalAd=" + currentLevel);
            showRotationAds(currentLevel, currentPageType, true);
        }
    }
    /// <summary>
    /// Runs after the page delay. On success the slot advances and the next interstitial request is
    /// timed to be loaded by the time another ad is allowed, e.g. LFLC_Ads "12", delay 60: 45 + 60
    /// * 1 = 105 s.
    /// </summary>
    void showAbMobAdFinal5()
    {
        if (Zenritro_AdmobManager.ShowAdmobIfYouCan())
        {
            adshowenAt = Time.time;
            print("dev interstitial.Show in GameConfigs");

            if (currentPageType == AdsPageType.upgradeOrLevelSelection)
                nextCounterUPl++;
            else
                nextCounterLFLC++;

            float delayForNext = 0;
            if (LFLC_Ads.Contains("1"))
            {
                if (LFLC_Ads.Length == 1)
                {
                    delayForNext = requestAt;
                }
                else
                {
                    delayForNext = requestAt + AdtoAdDealy * (LFLC_Ads.Length - 1);
                }
            }
            else if (UpL_Ads.Contains("1"))
            {
                if (UpL_Ads.Length == 1)
                {
                    delayForNext = requestAt;
                }
                else
                {
                    delayForNext = requestAt + AdtoAdDealy * (UpL_Ads.Length - 1);
                }
            }
            else
            {
                delayForNext = requestAt;
            }
            //On way to load next interstitial
            Invoke("nextRequest", delayForNext);
        } else if (totalAds.Length > 1)
        {
            if (currentPageType == AdsPageType.upgradeOrLevelSelection)
            {
                nextCounterUPl++;
                Zenritro_Utils2018.jarToast("try nextCounterUPl=" + nextCounterUPl, true);
            } else
            {
                nextCounterLFLC++;
                Zenritro_Utils2018.jarToast("try nextCounterLFLC=" + nextCounterLFLC, true);
            }
            showRotationAds(currentLevel, currentPageType, true);
        } else
        {
            if (isTester)
                Zenritro_Utils2018.jarToast("Zenritro Admob not yet ready in GameConfigs");
        }
    }
    /// <summary>
    /// Coins are given only when the reply is exactly "yes". The "rated" flag then stops later
    /// rating prompts.
    /// </summary>
    public void OnRateClicked(string clicked)
    {
        if (string.Equals(clicked, "yes"))
        {
            PlayerPrefs.SetString("rated", "true");
            if (ratingCoins != 0)
            {
                gameObject.SendMessage("AddCoinsCallBack", ratingCoins);
                Zenritro_Utils2018.jarToast("Coins " + ratingCoins + " added..!");
            }
        } else
        {

        }
    }

    public void webviewcallback(string dataa)
    {
        if (dataa == "false")
        {
			
        }
    }
    public void onPromoCode(string dataa)
    {
        onPromoCodeCallBack(dataa);
    }
    /// <summary>
    /// A code has the form name_n. Input is lowercased and stripped of spaces, so the name part
    /// must be lowercase without spaces to match. Codes are checked in order 1, 2, 3, so a name
    /// shared by two codes only ever reaches the first.
    /// </summary>
    void onPromoCodeCallBack(string dataa)
    {
        GooglePurchase pur = new GooglePurchase(new Dictionary<string, object> { });
        if (dataa.ToLower().Replace(" ", string.Empty) == Zenritro_Utils2018.promoCode1.Split('_')[0])
        {
            // Use is stored under the full code string, so the same name with a different number
            // counts as a new code.
            if (!PlayerPrefs.HasKey(Zenritro_Utils2018.promoCode1))
            {
                PlayerPrefs.SetString(Zenritro_Utils2018.promoCode1, "Used");
                // n - 1 is an index into inappIds_All. If it is out of range and at least 10, n
                // coins are given instead, e.g. "gift_50" with 5 products gives 50 coins. Values
                // between the product count and 10 only show an error toast.
                int reward = int.Parse(Zenritro_Utils2018.promoCode1.Split('_')[1]) - 1;
                if (reward < mee.inappIds_All.Length)
                {
                    pur.productId = mee.inappIds_All[reward];
                    fromPromo = true;
                    this.SendMessage("InappSuccessCallBacks", pur);
                } else if (reward >= 10)
                {
                    reward++;
                    this.SendMessage("AddCoinsCallBack", reward);
                } else
                {
                    Zenritro_Utils2018.jarToast("promo code reward issue \n don't have inapps at " + reward);
                }
                Zenritro_Utils2018.jarToast("Successfully Promo Code activated..! \n" + dataa);
            } else
            {
                Zenritro_Utils2018.jarToast("Promo Code already used..! \n" + dataa);
            }
        }
        else if (dataa.ToLower().Replace(" ", string.Empty) == Zenritro_Utils2018.promoCode2.Split('_')[0])
        {
            if (!PlayerPrefs.HasKey(Zenritro_Utils2018.promoCode2))
            {
                PlayerPrefs.SetString(Zenritro_Utils2018.promoCode2, "Used");
                int reward = int.Parse(Zenritro_Utils2018.promoCode2.Split('_')[1]) - 1;
                if (reward < mee.inappIds_All.Length)
                {
                    pur.productId = mee.inappIds_All[reward];
                    fromPromo = true;
                    this.SendMessage("InappSuccessCallBacks", pur);
                } else if (reward >= 10)
                {
                    reward++;
                    this.SendMessage("AddCoinsCallBack", reward);
                } else
                {
                    Zenritro_Utils2018.jarToast("promo code reward issue \n don't have inapps at " + reward);
                }
                Zenritro_Utils2018.jarToast("Successfully Promo Code activated..! \n" + dataa);
            } else
            {
                Zenritro_Utils2018.jarToast("Promo Code already used..! \n" + dataa);
            }
        }
        else if (dataa.ToLower().Replace(" ", string.Empty) == Zenritro_Utils2018.promoCode3.Split('_')[0])
        {
            if (!PlayerPrefs.HasKey(Zenritro_Utils2018.promoCode3))
            {
                PlayerPrefs.SetString(Zenritro_Utils2018.promoCode3, "Used");
                int reward = int.Parse(Zenritro_Utils2018.promoCode3.Split('_')[1]) - 1;
                if (reward < mee.inappIds_All.Length)
                {
                    pur.productId = mee.inappIds_All[reward];
                    fromPromo = true;
                    this.SendMessage("InappSuccessCallBacks", pur);
                } else if (reward >= 10)
                {
                    reward++;
                    this.SendMessage("AddCoinsCallBack", reward);
                } else
                {
                    Zenritro_Utils2018.jarToast("promo code reward issue \n don't have inapps at " + reward);
                }
                Zenritro_Utils2018.jarToast("Successfully Promo Code activated..!");
            } else
            {
                Zenritro_Utils2018.jarToast("Promo Code already used..!");
            }
        } else
        {
            Zenritro_Utils2018.jarToast("Invalid Promo Code..!");
        }
    }
    bool canrequestAdInIngameNow = false;
    /// <summary>
    /// Interstitials are requested only while on an in-game page. Otherwise the request is deferred
    /// by setting canrequestAdInIngameNow for the next in-game page.
    /// </summary>
    void nextRequest()
    {
        if (currentPageType == AdsPageType.ingame)
        {
            Zenritro_AdmobManager.LoadFullScreenAd();
            canrequestAdInIngameNow = false;
        } else
        {
            canrequestAdInIngameNow = true;
        }
    }
    void loadAdmobForIngame()
    {
        if (UpL_Ads.Contains("1") || LFLC_Ads.Contains("1"))
        {
            // The first interstitial request happens once per process (static flag). Later
            // requests come from nextRequest.
            if (firstTimeAdmob && PlayerPrefs.GetString(NoAdsDone) != "true")
            {
                Zenritro_AdmobManager.LoadFullScreenAd();
                firstTimeAdmob = false;
                canrequestAdInIngameNow = false;
            }
        } else
        {
            Zenritro_Utils2018.jarToast("admob intertitial not required", true);
        }
    }
    public void clickstorePHP(string to, string typee)
    {
		
    }

    public void sendGmailFeebBack(string subject, string text)
    {
        // Addresses shorter than 3 characters are treated as not set.
        if (supportEmail.Length < 3)
        {
            Zenritro_Utils2018.jarToast("Support Email  not mentioned in editor.!");
            return;
        }
        new AndroidJavaClass("com.example.passmsg.MainActivity").CallStatic("sendGmail", subject, text, supportEmail);
    }
    public void shareWhatsapp(string msg = "")
    {
        // An empty message falls back to uponsharelink. The same rule applies to every share
        // method below.
        if (msg != string.Empty)
            jarclass("shareWhatsapp", msg);
        else
            jarclass("shareWhatsapp", uponsharelink);
    }

    public void shareTwitter(string msg = "")
    {
        if (msg != string.Empty)
            jarclass("shareTwitter", msg);
        else
            jarclass("shareTwitter", uponsharelink);
    }

    public void shareFBMessenger(string msg = "")
    {
        if (msg != string.Empty)
            jarclass("shareFBMessenger", msg);
        else
            jarclass("shareFBMessenger", uponsharelink);
    }

    public void shareunlock()
    {
        string baseHTML = "https://www.facebook.com/sharer/sharer.php?u=";
        // The link is URL-escaped because it is passed as the "u" query value of the share page.
        string href = baseHTML + System.Uri.EscapeDataString(uponsharelink);
        Application.OpenURL(href);        
    }
    public void shareFB(string msg = "")
    {
        if (msg != string.Empty)
            jarclass("shareFB", msg);
        else
            jarclass("shareFB", uponsharelink);
    }

    public static void jarclass(string method, string msgg)
    {
        new AndroidJavaClass("com.example.passmsg.MainActivity")
           .CallStatic(method, msgg);
    }

    public static bool isGameInstalled(string gamePackageID)
    {
        string installed = new AndroidJavaClass("com.example.passmsg.MainActivity")
           .CallStatic<string>("isInstalled", gamePackageID);
        // The plugin returns a string. Only the exact text "true" counts as installed.
        if (installed == "true")
        {
            return true;
        } else
            return false;
    }

    /// <summary>
    /// Shows a custommized popup*
    /// </summary>
    /// <param name="message">Message to be shown</param>
    /// <param name="yesbuttonname">enable yes button</param>
    /// <param name="cancelbuttonname">enable cancel button</param>
    /// <param name="titlee">title of the popup</param>
    public void showCustomPopup(string message, string yesbuttonname, string cancelbuttonname, string titlee = "", string idd = "")
    {
        // An empty idd calls the four-argument SHOWPOPUP. Otherwise the popup ID is passed as a
        // fifth argument.
        if (idd == string.Empty)
        {
            new AndroidJavaClass("com.example.passmsg.MainActivity")
            .CallStatic("SHOWPOPUP", message, yesbuttonname, cancelbuttonname, titlee);
        } else
        {
            new AndroidJavaClass("com.example.passmsg.MainActivity")
            .CallStatic("SHOWPOPUP", message, yesbuttonname, cancelbuttonname, titlee, idd);
        }
    }


    /// <summary>
    /// Shows a Reward Video at our side based on if any reward video availble or not.
    /// </summary>
    /// <param name="rewardDetails">details of the reward for the video</param>
    public void showAnyRewardedVideo(GTARewardType rewardDetails)
    {
        currentRewardDetrails = rewardDetails;
		// "1" puts AdMob rewarded video first. Any other cloud value puts Unity first. Each path
		// falls back to the other network and then to a "no video" toast.
		if (RewardVideoTop == "1")
		{
		    AdmobVideoOnTop();
		} else
		{
		    UnityVideoOnTop();
		}
    }
    /// <summary>
    /// The delegate is called once by onVideoRewarded and then cleared. Without one, the result is
    /// broadcast as VideoWatchedCallBacks.
    /// </summary>
    public void showAnyRewardedVideoHere(ONVideoCallBack methodToCallAfterVideo)
    {
        myCurrentCallBAck = methodToCallAfterVideo;
		if (RewardVideoTop == "1")
		{
		    AdmobVideoOnTop();
		} else
		{
		    UnityVideoOnTop();
		}
    }
    void AdmobVideoOnTop()
    {
        Zenritro_Utils2018.jarToast("High Priority to Google Rewards", true);
        if (!Zenritro_AdmobManager.ShowGoogleRewardedAd())
        {
            Zenritro_Utils2018.jarToast("1Google Ad is not ready Show Unity now..", true);
            if (!Zenritro_UnityAdsManager.ShowUnityRewardedAd("rewardedVideo"))
            {
                Zenritro_Utils2018.jarToast("2Unity Ad is not ready Show Vungle now..", true);
                justVungleRewarded();
            }
        }
    }

    void UnityVideoOnTop()
    {
        Zenritro_Utils2018.jarToast("High Priority to Unity Rewards", true);
        if (!Zenritro_UnityAdsManager.ShowUnityRewardedAd("rewardedVideo"))
        {
            Zenritro_Utils2018.jarToast("1Unity Ad is not ready Show Google now..", true);
            if (!Zenritro_AdmobManager.ShowGoogleRewardedAd())
            {
                Zenritro_Utils2018.jarToast("2Google Ad is not ready Show Vungle now..", true);
                justVungleRewarded();
            }
        }
    }
    void justVungleRewarded()
    {
        Zenritro_Utils2018.jarToast("No video's availble to show..!");
    }

    /// <summary>
    /// Starts the native share intent with the given media.
    /// </summary>
    /// <param name="caption"></param>
    /// <param name="message"></param>
    /// <param name="subject"></param>
    static void StartShareIntent(string caption, string message, string subject, string media, string filters, int format, bool saveImageToGallery = false)
    {
        new AndroidJavaClass("com.example.passmsg.MainActivity")
     .CallStatic("StartShareIntentMedia", caption, message, subject, media, filters, saveImageToGallery, format);
    }

    static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern = "")
    {
        StartShareIntentWithSubject(caption, message, string.Empty, texture, packageNamePattern);
    }

    /// <summary>
    /// The image goes to the plugin as a Base64-encoded PNG, with format code PNG = 1.
    /// </summary>
    static void StartShareIntentWithSubject(string caption, string message, string subject, Texture2D texture, string packageNamePattern = "")
    {
        // convert image to byte array
        byte[] image = texture.EncodeToPNG();

        // convert bytes to Base64 coded string
        var base64Image = System.Convert.ToBase64String(image);

        // initiate the share intent with mail subject
        StartShareIntent(caption, message, subject, base64Image, packageNamePattern, PNG);
    }



    IEnumerator PostScreenshot()
    {
        // Reading pixels is valid only after the frame has finished rendering.
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);

        // Read screen contents into the texture
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        StartShareIntent("Hello Share Intent", "This is my text to share", tex);


        // The intent has already received the Base64 copy, so the texture can be freed.
        Object.Destroy(tex);
    }

    public void ShareScreehshotFullScreen()
    {
        StartCoroutine(PostScreenshot());
    }

    /// <summary>
    /// Takes ownership of tex and destroys it. Callers must not use it afterwards.
    /// </summary>
    public void PostScreenshotAlreadyImg(Texture2D tex)
    {
        StartShareIntent("Hello Share Intent", "This is my text to share", tex);
        Object.Destroy(tex);
    }



    void loadInternalAds(string imageToLoad, string idOfGame)
    {
        if (imageToLoad != null && imageToLoad.Length > 2)
        {
            StartCoroutine(LoadInternalImg(imageToLoad));
        } else
        {
        }
    }

    WWW www2;
    IEnumerator LoadInternalImg(string imgg)
    {
        www2 = new WWW(imgg);
        yield return www2;

        if (string.IsNullOrEmpty(www2.error))
        {
            // The first image creates the texture. Later images are loaded into that same texture,
            // which replaces what menuAdMee shows.
            if (currentImageforInternalAd == null)
                currentImageforInternalAd = www2.texture;
            else
                www2.LoadImageIntoTexture(currentImageforInternalAd);
        } else
        {
            Zenritro_Utils2018.jarToast("internalAderror:" + www2.error + " path=" + imgg, true);
        }
    }
    IEnumerator LoadImageForPopup(string imgg)
    {
        WWW www2 = new WWW(imgg);
        yield return www2;

        if (www2.error == null)
        {
            // Pivot (0,0) places the sprite's origin at its bottom-left corner.
            popupAdImg = Sprite.Create(www2.texture, new Rect(0, 0, www2.texture.width, www2.texture.height), new Vector3(0, 0));
            GameObject popupObject = GameObject.Find("popupAdForEveryPage");
            if (popupObject != null)
            {
                popupObject.GetComponent<popupAdForEveryPage>().setImageForPopup();
            }
        }
    }
    bool currentWatchedFully = false;

    /// <summary>
    /// A registered delegate gets the result directly. Otherwise the result is stored and broadcast
    /// 0.1 s later through Invoke.
    /// </summary>
    public void onVideoRewarded(bool watchedFully = true)
    {
        if (myCurrentCallBAck != null)
        {
            if (watchedFully)
            {
                myCurrentCallBAck(true);
            } else
            {
                myCurrentCallBAck(false);
            }
            myCurrentCallBAck = null;
        } else
        {
            currentWatchedFully = watchedFully;
            Invoke("callBackWithDelayForThreadSoundsIssue", 0.1f);
        }

    }

    void callBackWithDelayForThreadSoundsIssue()
    {
        gameObject.SendMessage("VideoWatchedCallBacks", currentWatchedFully);
    }

    /// <summary>
    /// Fetches the internal ad for the current counter. Server value "false" means none. Otherwise
    /// the parts are game ID, image URL and link.
    /// </summary>
    public void loadInternalAd()
    {
        string gameCateg = "1";
        if (isLandScapeGame)
            gameCateg = "2";
        var request = new ExecuteCloudScriptRequest() { FunctionName = "getInternalAds", FunctionParameter = new { GameCategory = gameCateg, adCounterForInternalAds = adCounterForInternalAds }, GeneratePlayStreamEvent = false };
        PlayFabClientAPI.ExecuteCloudScript(request, (result) =>
        {
            JsonObject jsonResult = (JsonObject)result.FunctionResult;
            if (jsonResult != null)
            {
                object messageValue;
                jsonResult.TryGetValue("FinalObj", out messageValue);
                bool loadNext = false;
                Dictionary<string, string> cloudRecords = PlayFab.Json.PlayFabSimpleJson.DeserializeObject<Dictionary<string, string>>(messageValue.ToString(), PlayFab.Internal.PlayFabUtil.ApiSerializerStrategy);
                if (cloudRecords["internalad"] != "false")
                {
                    string[] internalAdParts = cloudRecords["internalad"].Split(Seps, System.StringSplitOptions.RemoveEmptyEntries);
                    if (internalAdParts.Length > 2)
                    {
                        // Links with "//" are always used. Other links are skipped once
                        // PlayerPrefs holds "<link>given", and the next counter is tried.
                        if (internalAdParts[2].Contains("//") || (!internalAdParts[2].Contains("//") && !PlayerPrefs.HasKey(internalAdParts[2] + "given")))
                        {
                            menuAdClickLink = internalAdParts[2];
                            loadInternalAds(internalAdParts[1], internalAdParts[0]);
                        } else
                        {
                            loadNext = true;
                        }
                    }
                }
                // A nonzero server "adCounter" resets the rotation to 0 and stops the search for
                // an unused ad in this call.
                if (cloudRecords.ContainsKey("adCounter") && cloudRecords["adCounter"] != "0" && cloudRecords["adCounter"] != null)
                {
                	adCounterForInternalAds = 0;
                }
                else if (loadNext)
                {
                    adCounterForInternalAds++;
                    loadInternalAd();
                }

            } else
            {
            }
        }, (error) =>
        {
            if(isTester)
            Zenritro_Utils2018.jarToast("InternalAds Network Error..!");
        });
    }

    public static void openURL(string tempString)
    {
        // A pending new-version ID overrides the requested URL once and is then cleared.
        if (linknewver != string.Empty)
            tempString = "market://details?id=" + linknewver;

        linknewver = string.Empty;
        Application.OpenURL(tempString);
    }

    public void rateNow()
    {
        Application.OpenURL("market://details?id=" + packageID);
    }

    public void SendEventToApsFlyer(AdsPageType action)
    {


        switch (action)
        {
            case AdsPageType.lc:

                break;
            case AdsPageType.lf:

                break;
            case AdsPageType.ingame:

                break;
        }
    }

    public void pvers()
    {
        AndroidJavaClass androidNatives = null;
        try
        {
            // The plugin class may be absent. The constructor's exception is swallowed, and the
            // null check below reports the failure.
            androidNatives = new AndroidJavaClass("com.androids.comms.androidnatives");
        } catch (System.Exception)
        {
        }
        if (androidNatives != null)
        {
            androidNatives.CallStatic("versionhandler", andspath);
        } else {
            print("version failed..!");
        }
    }

    public void trackVideoAdsAppsFlyer(string videoo, GTARewardType typee)
    {

    }

    public int getCurrentPageid()
    {
        // Page IDs: menu 0, upgrade/level selection 1, lf and prelf 2, lc 3. Any other page also
        // returns 0.
        if (currentPageType == AdsPageType.menu)
            return 0;
        else if (currentPageType == AdsPageType.upgradeOrLevelSelection)
            return 1;
        else if (currentPageType == AdsPageType.lf || currentPageType == AdsPageType.prelf)
            return 2;
        else if (currentPageType == AdsPageType.lc)
            return 3;
        else
            return 0;
    }
    public static Sprite myImgSprite;
    IEnumerator LoadTaskIcon(string imgLink)
    {
        WWW imgw = new WWW(imgLink);
        yield return imgw;

        // A loaded icon is applied to both icon images (_L and _P) when Tasksetup exists.
        // Otherwise it is kept in myImgSprite.
        if (imgw.error == null && imgw.isDone)
        {
            myImgSprite = Sprite.Create(imgw.texture, new Rect(0, 0, imgw.texture.width, imgw.texture.height), new Vector3(0, 0));
            if (Tasksetup.mee != null)
            {
                Tasksetup.mee.myIcon_L.sprite = myImgSprite;
                Tasksetup.mee.myIcon_P.sprite = myImgSprite;
            }
        }
    }
}
