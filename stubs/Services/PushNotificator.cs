// Stand-in for the game's OneSignal push glue (push can't be had here): starting push prints the ids used.
using UnityEngine;

public class PushNotificator : MonoBehaviour
{
    public static PushNotificator mee;
    public bool updateOneSignalIDsFromXML = true;
    public string oneSignalAppId = string.Empty;
    public string googleProjectNumber = string.Empty;

    void Awake()
    {
        mee = this;
    }

    public void initOneSignalWithDisID(string appId, string projectNumber)
    {
        print("[push] OneSignal started: app " + appId + ", project " + projectNumber);
    }

    public void initOneSignalLocally()
    {
        initOneSignalWithDisID(oneSignalAppId, googleProjectNumber);
    }
}
