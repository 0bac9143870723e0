using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Writes the title and message of a message window made by OpenMessageWindow.
/// </summary>
public class ControlMessageWindow : MonoBehaviour
{
    public Text titleText;
    public Text messageText;

    public void SetTitle(string title)
    {
        titleText.text = title;
    }

    public void SetMessage(string message)
    {
        messageText.text = message;
    }

    // ウインドウの文章をガシシャチに変える
    public void GashiShachi()
    {
        messageText.text = "ガシシャチ";
    }
}
