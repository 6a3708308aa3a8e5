// Stand-in for the Unity player on an Android device, which can't be had here: application and
// screen settings, the device, PlayerPrefs kept in memory, scene loading (printed), URLs (printed),
// and the game's Android plug-in, whose every call is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class TextAreaAttribute : Attribute { }

    public class HideInInspectorAttribute : Attribute { }

    public static class Application
    {
        public static string productName { get; set; } = string.Empty;
        public static string identifier { get; set; } = string.Empty;

        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
    }

    public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }

    public static class Screen
    {
        /// <summary>
        /// These are fixed here at portrait and 720x1280, where Unity reports the device's own
        /// screen.
        /// </summary>
        public static ScreenOrientation orientation => ScreenOrientation.Portrait;
        public static int width => 720;
        public static int height => 1280;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.MachineName;
        public static string deviceModel => "Stand-in Android device";
        public static string deviceName => Environment.MachineName;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void SetString(string key, string value) => prefs[key] = value;
        public static string GetString(string key) => prefs.TryGetValue(key, out var value) ? value : string.Empty;
        /// <summary>
        /// Ints are stored as text, so GetString reads them back here, unlike Unity, where
        /// GetString on an int key gives the default.
        /// </summary>
        public static void SetInt(string key, int value) => prefs[key] = value.ToString();
    }

    public class AndroidJavaClass
    {
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine("[android] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        // The plug-in answers the package of this app, and whether a package is installed: only this app is.
        public T CallStatic<T>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            object answer = methodName == "getPackageID" ? Application.identifier
                : methodName == "isInstalled" ? (Equals(args[0], Application.identifier) ? "true" : "false")
                : null;
            return (T)answer;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static int activeIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = activeIndex };

        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine("[scene] load " + sceneBuildIndex);
            // The scene counts as active at once here, while Unity finishes the load in the next
            // frame.
            activeIndex = sceneBuildIndex;
        }
    }
}
