// Stand-in for the game's Play Games glue (Play Games can't be had here): there is no sign-in, so no
// achievement unlocks.
using UnityEngine;

public static class Zenritro_GPGManager
{
    public static void checkAchievementUnlock(int level)
    {
        MonoBehaviour.print("[playgames] not signed in: no achievement for level " + level);
    }
}
