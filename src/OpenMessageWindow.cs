/*
 * Creates message windows under the object named Canvas and remembers only the most recent one.
 * ChangeMessage and Gashiko act on that latest window, so they must be called after
 * InstantiateMessageWindow.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenMessageWindow : MonoBehaviour
{
    public RectTransform mWindow;
    public RectTransform canvas;
    private RectTransform window;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any canvas assigned in the inspector with the object named Canvas.
        canvas = GameObject.Find("Canvas").transform as RectTransform;
    }

    // エラーウィンドウを開く
    public void InstantiateMessageWindow(Vector2 position)
    {
        // Passing true keeps the prefab's world position during parenting; the next line then sets
        // the anchored position.
        window = Instantiate(mWindow, canvas.transform, true);
        window.anchoredPosition = position;
    }

    // ウインドウの文章を変える
    public void ChangeMessage(string title, string message)
    {
        if (window == null)
        {
            return;
        }

        window.GetComponent<ControlMessageWindow>().SetTitle(title);
        window.GetComponent<ControlMessageWindow>().SetMessage(message);
    }

    // ウインドウの文章をガシシャチに変える
    public void Gashiko()
    {
        window.GetComponent<ControlMessageWindow>().GashiShachi();
    }
}
