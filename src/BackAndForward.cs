/*
 * Keeps the browser's back/forward history as a list of URLs with an index for the current entry,
 * and greys out or enables the back and forward buttons to match. NewLink records a new visit; the
 * Clicked methods move through the list and ask PageTransition to load the URL, which does not
 * touch the history itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class BackAndForward : MonoBehaviour
{
    List<string> pageList;

    private int _nowPage;
    public int nowPage
    {
        get
        {
            return _nowPage;
        }
    }

    /// <summary>
    /// Cap on the index; the list holds at most pageListMax + 1 entries.
    /// </summary>
    private const int pageListMax = 10;

    /*前に戻るボタンのオブジェクト*/
    public GameObject backObject;
    /*次へのボタンのオブジェクト*/
    public GameObject forwardObject;

    /*前に戻るボタンの画像コンポーネント*/
    Image backImage;
    /*次へのボタンの画像コンポーネント*/
    Image forwardImage;

    /*前に戻るボタンのボタンコンポーネント*/
    Button backButton;
    /*次へのボタンのボタンコンポーネント*/
    Button forwardButton;

    PageTransition pageTrans;

    public Sprite backSprite;
    public Sprite backMonoSprite;
    public Sprite forwardSprite;
    public Sprite forwardMonoSprite;

    GameObject ev;

    PageData pd;
    // Start is called before the first frame update
    void Start()
    {
        pageList = new List<string>();

        pageTrans = GetComponent<PageTransition>();

        _nowPage = 0;

        ev = GameObject.Find("EventSystem");
        pd = ev.GetComponent<PageData>();
        backImage = backObject.transform.Find("Image").GetComponent<Image>();
        forwardImage = forwardObject.transform.Find("Image").GetComponent<Image>();

        backButton = backObject.GetComponent<Button>();
        forwardButton = forwardObject.GetComponent<Button>();

        // History starts with page 1's URL at index 0; the button states are not set until the
        // first CheckCanBackForward call.
        pageList.Add(pd.Pages[1].url);
    }

    /// <summary>
    /// Drops any forward entries, appends the URL and trims the oldest when over the cap. Example:
    /// [A,B,C] at index 1, NewLink(D) gives index 2, removes C, and yields [A,B,D]. If the index
    /// reaches 11 the list has 12 entries, so entry 0 is removed and the index goes back to 10.
    /// </summary>
    public void NewLink(string url)
    {
        _nowPage++;
        if (pageList.Count - nowPage > 0)
        {
            pageList.RemoveRange(_nowPage, pageList.Count - _nowPage);
        }
        pageList.Add(url);
        if (_nowPage > pageListMax)
        {
            _nowPage = pageListMax;
            pageList.RemoveAt(0);
        }
        CheckCanBackForward();
    }

    public void NewLinkID(int id)
    {
        NewLink(pd.Pages[id].url);
    }

    private void SetCanBack(bool b)
    {
        if (b)
        {
            backImage.sprite = backSprite;
            backButton.interactable = true;
        }
        else
        {
            backImage.sprite = backMonoSprite;
            backButton.interactable = false;
        }
    }
    private void SetCanForward(bool b)
    {
        if (b)
        {
            forwardImage.sprite = forwardSprite;
            forwardButton.interactable = true;
        }
        else
        {
            forwardImage.sprite = forwardMonoSprite;
            forwardButton.interactable = false;
        }
    }

    /// <summary>
    /// Both checks read the button state, so they reflect the last CheckCanBackForward call.
    /// </summary>
    public bool IsCanBack()
    {
        return backButton.interactable;
    }

    public bool IsCanForward()
    {
        return forwardButton.interactable;
    }
    public string GetNowPageURL()
    {
        return pageList[_nowPage];
    }

    /// <summary>
    /// Has no bounds check of its own; it depends on the back button being disabled at index 0.
    /// </summary>
    public void ClickedPageBack()
    {
        _nowPage--;

        pageTrans.PageSelecterURL(pageList[_nowPage]);
        CheckCanBackForward();
    }
    public void ClickedPageForward()
    {
        _nowPage++;

        pageTrans.PageSelecterURL(pageList[_nowPage]);
        CheckCanBackForward();
    }
    public void ClickedRefresh()
    {
        pageTrans.PageSelecterURL(pageList[_nowPage]);
    }

    /// <summary>
    /// Home is pushed as a new history entry, which clears any forward entries.
    /// </summary>
    public void ClickedHome()
    {
        NewLink(pd.Pages[1].url);
        pageTrans.PageSelecterURL(pd.Pages[1].url);
    }

    /// <summary>
    /// Back is possible past index 0; forward is possible unless the index is the last list entry.
    /// </summary>
    private void CheckCanBackForward()
    {
        if (_nowPage - 1 < 0)
        {
            SetCanBack(false);
        }
        else
        {
            SetCanBack(true);
        }

        if (pageList.Count == _nowPage + 1)
        {
            SetCanForward(false);
        }
        else
        {
            SetCanForward(true);
        }
    }
}
