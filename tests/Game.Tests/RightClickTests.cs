/*
 * Checks the right-click menu on the Canvas: where RightClickMenu places its Menu rect relative to
 * the pointer, which items it shows for the current state, and what the RightClickMenuEvent items
 * do to history, the system copy buffer, the address field and the wallpaper. Item visibility is
 * read after OpenMenu, so the tests reopen the menu after each change of state before checking it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RightClickTests
{
    [Fact]
    public void TheMenuOpensAtThePointerAwayFromTheEdgesAndHidesWhatCantBeUsed()
    {
        Desk.Browser();
        RightClickMenu menu = Desk.Go("Canvas").GetComponent<RightClickMenu>();
        // At (900, 100), the pivot is expected to flip to (1, 0), so the menu's bottom-right
        // corner sits on the pointer and it grows left and up.
        EngineHost.mousePosition = new Vector3(900, 100, 0);
        Desk.Click("Canvas/RightClickField", true);
        Assert.True(menu.MenuBoad.activeSelf);
        Assert.Equal(new Vector2(1, 0), menu.Menu.pivot);
        Assert.Equal(new Vector2(900, 100), menu.Menu.anchoredPosition);
        Assert.True(Desk.OnTop(menu.MenuBoad));
        // On the first page with no WallPaperPage live, Back, Forward, Background and Paste are
        // expected hidden, while Copy stays.
        Assert.False(Desk.Go("Canvas/RightClickMenu/Menu/Back").activeSelf);
        Assert.False(Desk.Go("Canvas/RightClickMenu/Menu/Forward").activeSelf);
        Assert.False(Desk.Go("Canvas/RightClickMenu/Menu/Background").activeSelf);
        Assert.False(Desk.Go("Canvas/RightClickMenu/Menu/Paste").activeSelf);
        Assert.True(Desk.Go("Canvas/RightClickMenu/Menu/Copy").activeSelf);
        menu.CloseMenu();

        EngineHost.mousePosition = new Vector3(864, 120, 0);
        // Without the true argument, this click on the field is expected not to open the menu.
        Desk.Click("Canvas/RightClickField");
        Assert.False(menu.MenuBoad.activeSelf);
        // Right-clicking a live link element at (864, 120) gives pivot (0, 1), so the menu hangs
        // down and right, and the browser stays on page 1.
        Desk.Click(Desk.Live(Desk.Element<MyEventTrigger>(MyEventTrigger.EventType.Link)), true);
        Assert.Equal(new Vector2(0, 1), menu.Menu.pivot);
        Assert.Equal(1, Desk.Shown());
    }

    [Fact]
    public void TheMenuMovesThroughHistoryCopiesAndPastesTheAddressAndSetsTheWallpaper()
    {
        GameObject browser = Desk.Browser();
        RightClickMenu menu = Desk.Go("Canvas").GetComponent<RightClickMenu>();
        RightClickMenuEvent items = menu.MenuBoad.GetComponent<RightClickMenuEvent>();
        // Both calls are made to move to page 2, after which Desk.Shown reports 2 and Back has a
        // page to return to.
        browser.GetComponent<BackAndForward>().NewLinkID(2);
        browser.GetComponent<PageTransition>().PageSelecterID(2);
        Assert.Equal(2, Desk.Shown());
        menu.OpenMenu();
        items.Copy();
        Assert.Equal(Desk.Page(2).url, GUIUtility.systemCopyBuffer);
        items.Back();
        Assert.Equal(1, Desk.Shown());
        menu.OpenMenu();
        // Back has returned to the first page, so Back is hidden; Forward shows, and Paste shows
        // now that the copy buffer holds the url.
        Assert.False(items.back.activeSelf);
        Assert.True(items.forward.activeSelf && items.paste.activeSelf);
        items.Paste();
        Assert.Equal(Desk.Page(2).url, browser.GetComponent<RightClickData>().inputField.text);
        items.Forward();
        Assert.Equal(2, Desk.Shown());

        // Background is offered only while a WallPaperPage is active; the page is toggled off and
        // on to check both ways.
        WallPaperPage page = Desk.Obj("Wallpaper").AddComponent<WallPaperPage>();
        page.wallpaper = page.gameObject.AddComponent<Image>();
        page.wallpaper.sprite = Desk.Sprite("runrun");
        Desk.Live(page);
        menu.OpenMenu();
        Assert.True(items.background.activeSelf);
        items.Background();
        Assert.Same(page.wallpaper.sprite, Desk.Go("Canvas/WallPaper").GetComponent<Image>().sprite);
        page.gameObject.SetActive(false);
        menu.OpenMenu();
        Assert.False(items.background.activeSelf);
        page.gameObject.SetActive(true);
        menu.OpenMenu();
        Assert.True(items.background.activeSelf);

        // The wallpaper sprite is still expected on Canvas/WallPaper after Desk.Browser(false)
        // runs.
        Desk.Browser(false);
        Assert.Same(page.wallpaper.sprite, Desk.Go("Canvas/WallPaper").GetComponent<Image>().sprite);
    }
}
