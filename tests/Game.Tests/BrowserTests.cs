/*
 * Checks the browser window from the player's side: the address bar, link hover and click,
 * history, address lookup, scrolling, and pages opened by animations. Each test opens a fresh
 * MainScene through Desk.Browser, which double-clicks the shortcut and waits for the home page.
 * The test then calls PageTransition, BackAndForward or a page trigger directly. Desk.Shown first
 * waits out the 1.1 s load time, then reports which PageData entry has its prefab under the scroll
 * content.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BrowserTests
{
    [Fact]
    public void LinksAndTheAddressBarOpenPagesWithTheirNameStatusAndTab()
    {
        GameObject browser = Desk.Browser();
        PageTransition pages = browser.GetComponent<PageTransition>();
        Text status = Desk.Go("Canvas/Browser(Clone)/Status").GetComponent<Text>();
        // The trigger is started by Live before its linkID is changed, so SetUp is called again.
        // Hovering then puts page 2's url in the status bar, and leaving clears it.
        MyEventTrigger link = Desk.Live(Desk.Element<MyEventTrigger>(MyEventTrigger.EventType.Link));
        link.linkID = 2;
        link.SetUp();
        EngineHost.PointerEnter(link.gameObject);
        Assert.Equal(Desk.Page(2).url, status.text);
        EngineHost.PointerExit(link.gameObject);
        Assert.Equal("", status.text);
        // The click sets the connecting status at once; the page itself appears only after Shown's
        // wait.
        Desk.Click(link);
        Assert.Equal("接続中…", status.text);
        Assert.Equal(2, Desk.Shown());
        Assert.Equal(Desk.Page(2).name + " - Internet Xplorer", pages.pageName.text);
        Assert.Equal(Desk.Page(2).url, pages.inputField.text);
        // The tab shows the first seven characters of the window title followed by " …", the same
        // cut that the TaskBar tab test checks with "Shinjuku".
        Assert.Equal("全知ドア -  …", Desk.Go("Canvas/TaskBar/Tab/Text").GetComponent<Text>().text);
        Assert.True(browser.GetComponent<BackAndForward>().IsCanBack());

        pages.inputField.text = Desk.Page(3).url;
        pages.EnterAddress();
        // EnterAddress alone does not navigate; it opens the typed address only while Return is
        // pressed.
        Assert.Equal(2, Desk.Shown());
        EngineHost.PressKey(KeyCode.Return);
        pages.EnterAddress();
        Assert.Equal(3, Desk.Shown());
        Assert.Equal("ページが表示されました", status.text);
        // An empty address opens nothing, so page 3 stays and the history position stays at 2
        // (home 0, page 2 at 1, page 3 at 2).
        pages.inputField.text = "";
        pages.ClickedAddress();
        Assert.Equal(3, Desk.Shown());
        Assert.Equal(2, browser.GetComponent<BackAndForward>().nowPage);
        // An unknown address shows page 0, yet history records the typed address rather than a
        // known page's url.
        pages.inputField.text = "http://nowhere/";
        pages.ClickedAddress();
        Assert.Equal(0, Desk.Shown());
        Assert.Equal("http://nowhere/", browser.GetComponent<BackAndForward>().GetNowPageURL());
    }

    [Fact]
    public void HistoryDropsForwardEntriesKeepsElevenAndSetsTheButtons()
    {
        GameObject browser = Desk.Browser();
        BackAndForward history = browser.GetComponent<BackAndForward>();
        // History becomes home, 2, 3 with the position on 3.
        history.NewLinkID(2);
        history.NewLinkID(3);
        history.ClickedPageBack();
        Assert.Equal(2, Desk.Shown());
        Assert.True(history.IsCanBack() && history.IsCanForward());
        history.ClickedPageForward();
        Assert.Equal(3, Desk.Shown());
        Assert.False(history.IsCanForward());
        history.ClickedPageBack();
        // Opening a page from a back position drops the forward entry (page 3), so forward is
        // disabled again.
        history.NewLinkID(4);
        Assert.False(history.IsCanForward());
        Assert.Equal(Desk.Page(4).url, history.GetNowPageURL());
        history.ClickedPageBack();
        Assert.Equal(Desk.Page(2).url, history.GetNowPageURL());
        history.ClickedPageBack();
        Assert.False(history.IsCanBack());
        Assert.Same(history.backMonoSprite, Desk.Go("Canvas/Browser(Clone)/Back/Image").GetComponent<Image>().sprite);

        history.ClickedHome();
        Assert.Equal(1, Desk.Shown());
        // Twelve pages (2 to 13) follow home, but history keeps only eleven entries. Home and page
        // 2 fall off the front, which leaves pages 3 to 13 with the position at index 10.
        for (int id = 2; id < 14; id++)
        {
            history.NewLinkID(id);
        }
        Assert.Equal(10, history.nowPage);
        for (int i = 0; i < 10; i++)
        {
            history.ClickedPageBack();
        }
        Assert.Equal(Desk.Page(3).url, history.GetNowPageURL());
        Assert.False(history.IsCanBack());
        // A new page from index 0 discards all ten forward entries, so the position is 1. Refresh
        // reloads page 5 without moving.
        history.NewLinkID(5);
        history.ClickedRefresh();
        Assert.Equal(5, Desk.Shown());
        Assert.Equal(1, history.nowPage);
    }

    [Fact]
    public void AnAddressOpensItsFirstMatchOrElseTheNotFoundPage()
    {
        PageTransition pages = Desk.Browser().GetComponent<PageTransition>();
        // Page 30 comes before page 31 in PageData and carries the same url, so the first match is
        // opened.
        pages.PageSelecterURL(Desk.Page(31).url);
        Assert.Equal(30, Desk.Shown());
        pages.PageSelecterURL(null);
        Assert.Equal(0, Desk.Shown());
        pages.PageSelecterURL("id000");
        Assert.Equal(36, Desk.Shown());
        pages.PageSelecterURL("http://www.example.com/");
        Assert.Equal(0, Desk.Shown());
    }

    [Fact]
    public void EachPageOpensAtItsTopAndTextCanScrollIt()
    {
        GameObject browser = Desk.Browser();
        PageTransition pages = browser.GetComponent<PageTransition>();
        MyScrollRect scroll = Desk.Go("Canvas/Browser(Clone)/Scroll View").GetComponent<MyScrollRect>();
        // Down sets the normalized position to 0 (bottom) and up sets it to 1 (top). Opening page
        // 5 afterwards resets the view to the top.
        pages.AutoScrollDown();
        Assert.Equal(0f, scroll.verticalNormalizedPosition);
        pages.AutoScrollUp();
        Assert.Equal(1f, scroll.verticalNormalizedPosition);
        pages.AutoScrollDown();
        pages.PageSelecterID(5);
        Assert.Equal(5, Desk.Shown());
        Assert.Equal(1f, scroll.verticalNormalizedPosition);
    }

    [Fact]
    public void AnimationsJumpToTheirPagesWithOrWithoutHistory()
    {
        GameObject browser = Desk.Browser();
        BackAndForward history = browser.GetComponent<BackAndForward>();
        AutoPageTrans toBrain = Desk.Live(Desk.Element<AutoPageTrans>(MyEventTrigger.EventType.OtherEvent));
        // This jump opens page 31 without adding a history entry, so the position stays 0.
        toBrain.PageTrans();
        Assert.Equal(31, Desk.Shown());
        Assert.Equal(0, history.nowPage);

        AutoPageTransDefault jump = Desk.Live(Desk.Element<AutoPageTransDefault>(MyEventTrigger.EventType.OtherEvent));
        jump.linkID = 7;
        jump.PageTrans();
        Assert.Equal(7, Desk.Shown());
        Assert.Equal(Desk.Page(7).url, history.GetNowPageURL());

        MovieStart movie = Desk.Live(Desk.Element<MovieStart>(MyEventTrigger.EventType.Fill, "film"));
        movie.linkID = 20;
        // MovieStart needs an Animator before PageTrans. Its jump to page 20 is recorded, moving
        // the history position from 1 to 2.
        movie.animator = movie.gameObject.AddComponent<Animator>();
        movie.PageTrans();
        Assert.Equal(20, Desk.Shown());
        Assert.Equal(2, history.nowPage);
    }
}
