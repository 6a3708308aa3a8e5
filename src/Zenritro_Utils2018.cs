/// <summary>
/// Passes toasts, popups and local notifications to the game's Android plug-in through
/// GameConfigs2018.jarclass, with one plug-in call for each message.
/// </summary>
public static class Zenritro_Utils2018
{
    public static string promoCode1, promoCode2, promoCode3;
    public static string[] localNotifList;

    /// <summary>
    /// Shows a native toast; one only for testers is skipped for players.
    /// </summary>
    public static void jarToast(string msg, bool onlyForTesters = false)
    {
        if (onlyForTesters && !GameConfigs2018.isTester)
            return;
        GameConfigs2018.jarclass("jarToast", msg);
    }

    public static void StartLocalNotifications()
    {
        // localNotifList must be set before this call, because a null array throws
        // NullReferenceException here; each entry is sent as its own setLocalNotification call.
        foreach (string notif in localNotifList)
            GameConfigs2018.jarclass("setLocalNotification", notif);
    }

    public static void showPopupNotificationAt(string msg)
    {
        GameConfigs2018.jarclass("showPopupNotificationAt", msg);
    }
}
