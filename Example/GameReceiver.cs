/*
 * Imitates the game's side of GameConfigs2018's callbacks. Each method prints a tagged line that
 * the tests look for in the output. Two of them also read GameConfigs2018's statics fromPromo and
 * currentRewardDetrails at the moment of the call.
 */
using Prime31;
using UnityEngine;

// The game's receiver of GameConfigs2018's SendMessage callbacks: it prints what it gets.
public class GameReceiver : MonoBehaviour
{
    void InappSuccessCallBacks(GooglePurchase purchase)
    {
        print("[game] in-app granted: " + purchase.productId + (GameConfigs2018.fromPromo ? " (promo)" : string.Empty));
    }

    void AddCoinsCallBack(int coins)
    {
        print("[game] coins added: " + coins);
    }

    void VideoWatchedCallBacks(bool watchedFully)
    {
        print("[game] video watched: " + watchedFully + ", reward " + GameConfigs2018.currentRewardDetrails);
    }

    void onPlayfabLoggedIn(string playfabId)
    {
        // An empty id is printed as a failed login, which the tests expect once PlayFabTitleId is
        // cleared.
        print("[game] logged in: " + (playfabId == string.Empty ? "failed" : playfabId));
    }

    void showRotationAds_Start()
    {
        print("[game] rotation start");
    }

    void showRotationAds_End()
    {
        print("[game] rotation end");
    }
}
