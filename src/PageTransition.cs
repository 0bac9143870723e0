/*
 * Loads fake web pages into the browser's content area by looking up page prefabs in PageData by
 * index or URL. Each load clears the area, shows a busy status and cursor, then after a random
 * delay puts in the page and updates the title, tab name and status. Once the game is cleared,
 * every request shows page 0 except page 39.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class PageTransition : MonoBehaviour
{
    public InputField inputField;
    public RectTransform content;
    public MyScrollRect myScrollRect;
    private RectTransform pageError;
    BackAndForward backForward;
    GameObject ev;
    PageData pageData;
    private string browserName = " - Internet Xplorer";
    public Text pageName;

    ChangeStatusText changeStatus;

    private Texture2D defaultTexture;
    private Texture2D cursorTexture;
    private Vector2 hotSpot = new Vector2(8, 8);
    private MouseTextures mt;

    TabCaller tc;

    public AudioClip clickSound;

    private AudioSource audioSource;
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        backForward = GetComponent<BackAndForward>();
        changeStatus = GetComponent<ChangeStatusText>();
        ev = GameObject.Find("EventSystem");
        pageData = ev.GetComponent<PageData>();
        mt = ev.GetComponent<MouseTextures>();
        defaultTexture = mt.textureCursor;
        cursorTexture = mt.textureHour2;
        tc = GetComponent<TabCaller>();
        // After clearing, page 0 is shown at start while the address bar still shows page 1's URL.
        if (GameIsClear.isClear)
        {
            PageOpen(pageData.Pages[0].rect, pageData.Pages[0].name);
            inputField.text = pageData.Pages[1].url;
        }
        else
        {
            PageOpen(pageData.Pages[1].rect, pageData.Pages[1].name);
            inputField.text = pageData.Pages[1].url;
        }
    }

    /// <summary>
    /// Empty addresses are ignored; otherwise the URL goes into history first, then loads.
    /// </summary>
    public void ClickedAddress()
    {
        string url = inputField.text;
        if (url == "") return;
        backForward.NewLink(url);
        PageSelecterURL(url);
    }
    public void EnterAddress()
    {
        // Acts only while Return is held when called, so leaving the field in other ways does not
        // navigate.
        if (Input.GetKey(KeyCode.Return))
        {
            ClickedAddress();
        }
    }

    /// <summary>
    /// Sets the address bar to the requested page's URL even when a different page is shown after
    /// clearing.
    /// </summary>
    public void PageSelecterID(int id)
    {
        inputField.text = pageData.Pages[id].url;
        if (GameIsClear.isClear)
        {
            if (id == 39)
            {
                PageOpen(pageData.Pages[39].rect, pageData.Pages[39].name);
                return;
            }
            PageOpen(pageData.Pages[0].rect, pageData.Pages[0].name);
            return;
        }
        PageOpen(pageData.Pages[id].rect, pageData.Pages[id].name);
    }

    public void PageSelecterURL(string url)
    {
        inputField.text = url;
        if (GameIsClear.isClear)
        {
            if (url == pageData.Pages[39].url)
            {
                PageOpen(pageData.Pages[39].rect, pageData.Pages[39].name);
                return;
            }
            PageOpen(pageData.Pages[0].rect, pageData.Pages[0].name);
            return;
        }
        // Linear search by exact URL; the first match wins, and an unknown URL falls back to page
        // 0.
        for (int i = 0; i < pageData.Pages.Length;i++)
        {
            if (url == pageData.Pages[i].url)
            {
                PageOpen(pageData.Pages[i].rect, pageData.Pages[i].name);
                return;
            }
        }
        PageOpen(pageData.Pages[0].rect, pageData.Pages[0].name);
    }

    public string GetPageURL(int id)
    {
        return pageData.Pages[id].url;
    }

    public void AutoScrollDown()
    {
        myScrollRect.verticalNormalizedPosition = 0;
    }

    public void AutoScrollUp()
    {
        myScrollRect.verticalNormalizedPosition = 1;
    }

    /// <summary>
    /// Shared by every load path; plays the click and clears the current page at once, while the
    /// new page appears only after the delay.
    /// </summary>
    private void PageOpen(RectTransform page, string name)
    {
        audioSource.PlayOneShot(clickSound);

        foreach (Transform child in content.transform)
        {
            Destroy(child.gameObject);
        }
        changeStatus.ChangeText("接続中…");
        Cursor.SetCursor(cursorTexture, hotSpot, CursorMode.Auto);
        // Random.value gives a delay between 0 and 1 second.
        float waitTime = Random.value;
        // Cancels a load still waiting, so after quick repeated clicks only the last requested
        // page appears.
        StopAllCoroutines();
        StartCoroutine(DelayMethod(waitTime, () =>
        {
            // 処理本体
            RectTransform newPage = Instantiate(page, content.transform, true);
            newPage.anchoredPosition = new Vector2(0f, 0f);
            pageName.text = name + browserName;
            tc.ChangeTabName(name + browserName);
            changeStatus.SuccessText();
            // Each new page starts at the same scroll position as AutoScrollUp.
            myScrollRect.verticalNormalizedPosition = 1;
            Cursor.SetCursor(defaultTexture, hotSpot, CursorMode.Auto);
        }));
    }

    private IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }
}
