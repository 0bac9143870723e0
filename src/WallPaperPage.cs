using UnityEngine;
using UnityEngine.UI;

public class WallPaperPage : MonoBehaviour
{
    public Image wallpaper;

    GameObject browser;

    RightClickData rightClickData;

    private void Start()
    {
        // Expects the browser directly under the root with Unity's default clone name. A rename
        // breaks this lookup.
        browser = transform.root.gameObject.transform.Find("Browser(Clone)").gameObject;
        rightClickData = browser.GetComponent<RightClickData>();
        rightClickData.SaveWallPaper(wallpaper.sprite);
    }
    private void OnEnable()
    {
        // Saved again when the page comes back after OnDisable cleared it; the first time, Start
        // saves it.
        if (rightClickData != null)
        {
            rightClickData.SaveWallPaper(wallpaper.sprite);
        }
    }
    private void OnDisable()
    {
        // Cleared on disable, so the right-click menu offers this wallpaper only while the page is
        // active.
        rightClickData.InitWallPaper();
    }
}
