/*
 * Sets the browser's status-bar text: cleared, set to any message, or set to the fixed success
 * message that PageTransition shows after a page loads.
 */
using UnityEngine.UI;
using UnityEngine;

public class ChangeStatusText : MonoBehaviour
{
    public Text statusText;

    public void InitText()
    {
        statusText.text = "";
    }
    public void ChangeText(string message)
    {
        statusText.text = message;
    }
    public void SuccessText()
    {
        statusText.text = "ページが表示されました";
    }
}
