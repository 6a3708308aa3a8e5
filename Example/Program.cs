/*
 * The root Scene object stays inactive while everything is built, so no script's Awake sees fields
 * or references that are still unset. Command-line fields are applied last. Activating the scene
 * then wakes the scripts of every active object together. Each later input line is echoed with a
 * leading "> " before it runs, so output can be placed against the command that caused it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

// Does Unity's part and the game's: builds the first scene as its inspector holds it (arguments
// field=value set GameConfigs2018's public fields), runs its frames, then takes a line of input at a
// time: "wait N" runs N seconds of frames; any other line calls a public method of GameConfigs2018.
public static class Program
{
    public static void Main(string[] args)
    {
        // The tests look for both values: the name in SetTitle, and the identifier in the store
        // link and in isGameInstalled.
        Application.productName = "Offroad Driving";
        Application.identifier = "com.example.offroad";

        var scene = new GameObject("Scene");
        scene.SetActive(false);
        var configsObject = Child("GameConfigs", scene);
        var configs = configsObject.AddComponent<GameConfigs2018>();
        configs.PlayFabTitleId = "E2018";
        configs.adMobID = "ca-app-pub-0000000000000000~1111111111";
        configs.Admob_Reward_Video_ID = "ca-app-pub-0000000000000000/2222222222";
        configs.UnityAdsID = "1234567";
        configs.publickey = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA";
        // Order counts here. A promo reward picks an in-app by its index in this list, and after
        // login the cloud config appends removeadshalf.
        configs.inappIds_All = new[] { "coins_5000", "unlock_all_trucks", "coins_20000", "remove_ads" };
        configs.inappIds_Buy_OneTimeOnly = new[] { "unlock_all_trucks", "remove_ads" };
        configs.videoRewardCoinsToAdd = 250;
        configs.supportEmail = "support@example.com";
        configs.localNotifList = new[] { "Your truck is waiting!", "New tracks are open" };
        var push = configsObject.AddComponent<PushNotificator>();
        // These are the fallback push ids, used when the ads XML can't be read or doesn't hold
        // both of its ids.
        push.oneSignalAppId = "local-onesignal-app";
        push.googleProjectNumber = "100000000001";
        configsObject.AddComponent<Zenritro_IABManager>();
        configsObject.AddComponent<GameReceiver>();

        var menuAd = Child("MenuAd", scene);
        menuAd.SetActive(false);
        configs.menuAdMee = menuAd.AddComponent<MenuAdPopup>();
        configs.menuAdMee.adImage = menuAd.AddComponent<RawImage>();
        var exitAd = Child("ExitAd", scene);
        exitAd.SetActive(false);
        configs.exitAdMee = exitAd.AddComponent<ExitNewUI>();

        configs.Allpopups = Child("Allpopups", scene);
        var rate = Child("RatePopup", configs.Allpopups).AddComponent<RatePopup>();
        rate.titleText = Child("RateTitle", rate.gameObject).AddComponent<Text>();
        rate.messageText = Child("RateMessage", rate.gameObject).AddComponent<Text>();
        var share = Child("SharePopup", configs.Allpopups).AddComponent<SharePopup>();
        share.titleText = Child("ShareTitle", share.gameObject).AddComponent<Text>();
        share.messageText = Child("ShareMessage", share.gameObject).AddComponent<Text>();
        var popupAd = Child("popupAdForEveryPage", scene).AddComponent<popupAdForEveryPage>();
        popupAd.popupImage = popupAd.gameObject.AddComponent<Image>();
        var tasks = Child("Tasks", configs.Allpopups).AddComponent<Tasksetup>();
        tasks.myIcon_L = Child("TaskIcon_L", tasks.gameObject).AddComponent<Image>();
        tasks.myIcon_P = Child("TaskIcon_P", tasks.gameObject).AddComponent<Image>();

        foreach (string setting in args)
        {
            // The value is everything after the first '='. So isLevelBased=true sets a bool, and
            // exitAdMee= gives an empty text, which Convert turns into a null reference.
            var field = typeof(GameConfigs2018).GetField(setting.Split('=')[0]);
            field.SetValue(configs, Convert(setting.Substring(setting.IndexOf('=') + 1), field.FieldType));
        }
        // Scripts wake only now, after the arguments are applied, so start-up already sees the
        // changed fields.
        scene.SetActive(true);
        // Two seconds of frames let the login and the first scene load finish before any input is
        // read.
        Engine.Run(2);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A quoted run becomes one word without its quotes and keeps its spaces, so " Summer"
            // keeps the leading space. Any other run of non-space characters is also a word.
            string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
            if (words.Length == 0)
                continue;
            Console.WriteLine("> " + line);
            if (words[0] == "wait")
                Engine.Run(float.Parse(words[1]));
            else
                CallConfigs(words[0], words.Skip(1).ToArray());
        }
    }

    static GameObject Child(string name, GameObject parent)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static void CallConfigs(string name, string[] words)
    {
        // Picks the first public method with this name whose required parameters number at most
        // the words and whose total is at least that. Two words fit a method with one required and
        // two parameters in all.
        var method = typeof(GameConfigs2018).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
            .FirstOrDefault(m => m.Name == name && m.GetParameters().Count(p => !p.IsOptional) <= words.Length && words.Length <= m.GetParameters().Length);
        if (method == null)
        {
            Console.WriteLine("[example] no public method " + name + " takes " + words.Length + " arguments");
            return;
        }
        var parameters = method.GetParameters();
        // Parameters beyond the given words take their declared defaults.
        object[] values = parameters.Select((p, i) => i < words.Length ? Convert(words[i], p.ParameterType) : p.DefaultValue).ToArray();
        try
        {
            object result = method.Invoke(GameConfigs2018.mee, values);
            if (method.ReturnType != typeof(void))
                Console.WriteLine("[game] " + name + " returned " + result);
        }
        catch (TargetInvocationException e)
        {
            // Reflection wraps the method's own exception, so the inner one is printed and the
            // loop goes on to the next line.
            Console.WriteLine("[exception] " + e.InnerException);
        }
    }

    static object Convert(string text, Type type)
    {
        // This check comes first. Any text yields a callback that prints the flag it gets, so
        // showAnyRewardedVideoHere x works with any word.
        if (type == typeof(GameConfigs2018.ONVideoCallBack))
            return new GameConfigs2018.ONVideoCallBack(done => Console.WriteLine("[game] video callback: " + done));
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            return null; // a scene reference left unassigned
        // Enum.Parse takes a case-sensitive member name or a number, so lc and 4 give the same
        // page.
        if (type.IsEnum)
            return Enum.Parse(type, text);
        // Empty pieces are dropped: a,,b gives two ids, and an empty text gives an empty array.
        if (type == typeof(string[]))
            return text.Split(',', StringSplitOptions.RemoveEmptyEntries);
        // Anything else goes through ChangeType, so true becomes a bool and 250 an int.
        return System.Convert.ChangeType(text, type);
    }
}
