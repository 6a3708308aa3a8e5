/*
 * setImageForPopup copies GameConfigs2018's static popupAdImg sprite onto popupImage when called.
 */
using UnityEngine;
using UnityEngine.UI;

public class popupAdForEveryPage : MonoBehaviour
{
    public static string mypackageID = string.Empty;
    public Image popupImage;

    public void setImageForPopup()
    {
        popupImage.sprite = GameConfigs2018.popupAdImg;
    }
}
