/*
 * Starts one download coroutine per exit image link. The links come from FinalData's exitimages
 * text, split on GameConfigs2018.Seps with empty pieces dropped, and each loaded texture is added
 * to exitImages as it arrives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExitNewUI : MonoBehaviour
{
    public List<Texture2D> exitImages = new List<Texture2D>();

    public void loadAllExitImages()
    {
        foreach (string link in GameConfigs2018.FinalData["exitimages"].Split(GameConfigs2018.Seps, System.StringSplitOptions.RemoveEmptyEntries))
            StartCoroutine(LoadExitImage(link));
    }

    IEnumerator LoadExitImage(string link)
    {
        WWW imgwww = new WWW(link);
        yield return imgwww;

        // A failed link only toasts its error, so exitImages can end up with fewer textures than
        // links.
        if (string.IsNullOrEmpty(imgwww.error))
            exitImages.Add(imgwww.texture);
        else
            Zenritro_Utils2018.jarToast("exit image:" + imgwww.error, true);
    }
}
