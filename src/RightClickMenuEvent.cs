/*
 * Adapts the right-click menu to the browser's state. On each enable it finds the browser, then
 * hides the back or forward entry when history does not allow it, the background entry when there
 * is no wallpaper sprite, and paste when the clipboard is empty. OnDisable reactivates all five
 * entries so the next enable starts from a full menu. The handlers forward to BackAndForward or
 * RightClickData.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightClickMenuEvent : MonoBehaviour
{
    public GameObject back;
    public GameObject forward;
    public GameObject background;
    public GameObject copy;
    public GameObject paste;
    public Image wallpaper;

    private GameObject browser;
    private BackAndForward backAndForward;
    private RightClickData rightClickData;

    private void OnEnable()
    {
        // OnEnable needs a Browser(Clone) child under the root; without one, .gameObject is read
        // on a null Transform and throws.
        browser = transform.root.gameObject.transform.Find("Browser(Clone)").gameObject;
        backAndForward = browser.GetComponent<BackAndForward>();
        rightClickData = browser.GetComponent<RightClickData>();

        if (!backAndForward.IsCanBack())
        {
            back.SetActive(false);
        }
        if (!backAndForward.IsCanForward())
        {
            forward.SetActive(false);
        }
        // The sprite's Unity bool conversion is false when it is null or destroyed.
        if (!rightClickData.GetWallPaper())
        {
            background.SetActive(false);
        }

        if (GUIUtility.systemCopyBuffer == "")
        {
            paste.SetActive(false);
        }
    }

    // 一旦みんなdisable
    private void AllMenuDisable()
    {
        back.SetActive(false);
        forward.SetActive(false);
        background.SetActive(false);
        copy.SetActive(false);
        paste.SetActive(false);
    }

    private void OnDisable()
    {
        back.SetActive(true);
        forward.SetActive(true);
        background.SetActive(true);
        copy.SetActive(true);
        paste.SetActive(true);
    }

    // もどる
    public void Back()
    {
        // Unity's null check is also true once the browser object has been destroyed.
        if (browser == null)
        {
            return;
        }

        backAndForward.ClickedPageBack();
    }

    // すすむ
    public void Forward()
    {
        if (browser == null)
        {
            return;
        }

        backAndForward.ClickedPageForward();
    }

    // 壁紙に設定
    public void Background()
    {
        if (browser == null)
        {
            return;
        }

        wallpaper.sprite = rightClickData.GetWallPaper();
        // Saved in StaticData so SaveTheWallPaper can restore it at a later Start.
        StaticData.wallpaperSprite = wallpaper.sprite;
    }

    // コピー
    public void Copy()
    {
        if (browser == null)
        {
            return;
        }

        // Writes the current page URL to the operating system clipboard, which Paste later reads.
        GUIUtility.systemCopyBuffer = backAndForward.GetNowPageURL();
    }

    // ペースト
    public void Paste()
    {
        if (browser == null)
        {
            return;
        }

        rightClickData.ChangeURLText(GUIUtility.systemCopyBuffer);
    }
}
