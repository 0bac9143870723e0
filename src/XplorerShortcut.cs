/*
 * Desktop icon with a frame-based double click. Each pointer down sets count to 20 and
 * firstClicked. Update counts down to 0 while firstClicked is set. A press while count is still
 * above 0 opens the browser and its tab and deselects the icon; any other press selects and
 * highlights it. For example, presses at frame 0 and frame 10 find count at 10, so they count as a
 * double click; after 20 Updates the window closes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class XplorerShortcut : MonoBehaviour, IPointerDownHandler
{
    // Iconの選択可能色
    public Color selectColor;
    public Image icon;
    public Image clicked;
    /// <summary>
    /// Activated while the icon is selected and deactivated by UnclickIcon.
    /// </summary>
    public GameObject unclick;
    public OpenBrowser openBrowser;
    public TabControl tabControl;

    private Color blank;

    private int count;//ダブルクリックするための内部カウント
    private const int doubleClickCount = 20;

    private bool firstClicked;
    // Start is called before the first frame update
    void Start()
    {
        blank = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // カウントが0になったらダブルクリック時間切れ
        if (firstClicked)
        {
            count--;
            if (count == 0)
            {
                firstClicked = false;
            }
        }
    }

    // アイコンのダブルクリック
    void DoubleClickIcon()
    {
        openBrowser.InstantiateBrowser();
        // Runs after InstantiateBrowser, so the tab is shown for a browser that now exists.
        tabControl.StartTab();

        UnclickIcon();
    }

    // アイコンのクリック
    void ClickIcon()
    {
        unclick.SetActive(true);        // 領域を作る
        icon.color = selectColor;       // アイコンに色を付ける
        clicked.color = selectColor;    // ラインに色を付ける
    }

    // アイコンのアンクリック
    public void UnclickIcon()
    {
        unclick.SetActive(false);       // 領域を消す
        icon.color = Color.white;
        clicked.color = blank;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (count > 0)
        {
            DoubleClickIcon();
        }
        else
        {
            ClickIcon();
        }

        // Runs after a double click too, so a third press within 20 frames opens the browser
        // again.
        firstClicked = true;
        count = doubleClickCount;
    }

}
