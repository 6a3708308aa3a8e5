/*
 * Like the rate popup, it sets Instance at Awake, and Open writes both texts before showing the
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class SharePopup : MonoBehaviour
{
    public static SharePopup Instance;
    public Text titleText, messageText;

    void Awake()
    {
        Instance = this;
    }

    public void Open(string title, string message)
    {
        titleText.text = title;
        messageText.text = message;
        gameObject.SetActive(true);
    }
}
