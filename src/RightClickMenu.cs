/*
 * Opens the right-click menu at the mouse, choosing a pivot that keeps the menu on screen. For
 * example, on a 1024-wide screen a 200-wide menu opened at x 900 would reach 1100, so pivot x
 * becomes 1 and the menu extends left of the cursor.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightClickMenu : MonoBehaviour
{
    public GameObject MenuBoad;
    public RectTransform Menu;

    private Vector2 mousePosition;
    private Vector2 menuPivot;

    // メニューを開く
    public void OpenMenu()
    {
        // デフォでnon-activeなので一旦ゼロからつくる
        MenuBoad.SetActive(false);
        MenuBoad.SetActive(true);
        MenuBoad.GetComponent<RectTransform>().SetAsLastSibling();

        mousePosition.x = Input.mousePosition.x;
        mousePosition.y = Input.mousePosition.y;

        // 右にはみ出す
        if (mousePosition.x + Menu.sizeDelta.x > Screen.width)
        {
            menuPivot.x = 1;
        }
        else
        {
            menuPivot.x = 0;
        }

        // 下からはみ出す
        if (mousePosition.y - Menu.sizeDelta.y < 0)
        {
            // A pivot y of 1 hangs the menu down from the cursor; when that would pass the bottom
            // edge, a pivot of 0 makes it grow upward instead.
            menuPivot.y = 0;
        }
        else
        {
            menuPivot.y = 1;
        }

        // pivotと位置を決める
        Menu.pivot = menuPivot;
        Menu.anchoredPosition = mousePosition;
    }

    // メニューを閉じる
    public void CloseMenu()
    {
        MenuBoad.SetActive(false);
    }
}
