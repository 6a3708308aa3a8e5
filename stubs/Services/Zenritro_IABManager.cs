// Stand-in for the game's Play billing glue (Play billing can't be had here): billing answers that
// nothing is bought, so nothing is restored.
using UnityEngine;

public class Zenritro_IABManager : MonoBehaviour
{
    public static Zenritro_IABManager mee;
    public static string AndroidPublicKey = string.Empty;

    void Awake()
    {
        mee = this;
    }

    public void queryInventory()
    {
        print("[billing] inventory of " + string.Join(", ", GameConfigs2018.mee.inappIds_All) + ": nothing bought");
    }
}
