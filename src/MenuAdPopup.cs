/*
 * Shows a menu ad by setting adImage's texture and then activating its object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuAdPopup : MonoBehaviour
{
    public RawImage adImage;

    public void ShowMenuAd(Texture2D adTexture)
    {
        adImage.texture = adTexture;
        gameObject.SetActive(true);
    }
}
