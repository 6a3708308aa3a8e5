/*
 * Registers itself in mee at Awake. The task key is a static that setMyTaskKey replaces for all.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tasksetup : MonoBehaviour
{
    public static Tasksetup mee;
    public static string myTaskKey = string.Empty;
    public Image myIcon_L, myIcon_P;

    void Awake()
    {
        mee = this;
    }

    public static void setMyTaskKey(string taskKey)
    {
        myTaskKey = taskKey;
    }
}
