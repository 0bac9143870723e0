/*
 * Checks the endings. The last attach runs error windows, a blue screen and credits before the
 * title scene. After a clear, only the clear page opens. Turning off empties the desktop and
 * returns to the title. Each Run continues from the time the previous one left off.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndingTests
{
    /// <summary>
    /// Counts MessageWindow clones that sit directly under the Canvas.
    /// </summary>
    private static int Windows()
    {
        return Desk.Go("Canvas").transform.Cast<Transform>().Count(t => t.name == "MessageWindow(Clone)");
    }

    [Fact]
    public void TheLastAttachFloodsErrorsShowsTheBlueScreenAndCreditsThenClearsToTheTitle()
    {
        Desk.Browser();
        // Set after Desk.Browser because a fresh load runs StaticData.Init.
        StaticData.is2001 = true;
        LastFillEvent last = Desk.Element<LastFillEvent>(MyEventTrigger.EventType.Fill, "C:\\smile.obj");
        last.audioSource = last.GetComponent<AudioSource>();
        last.gameObject.AddComponent<Image>();
        last.gashikoSmile = Desk.Sprite("smile");
        Desk.Live(last);
        // The dropper picks the object whose path matches the element's dropPath. The click then
        // attaches it, changing the sprite and size and disabling the screensaver.
        Desk.Pick("C:\\smile.obj");
        Desk.Click(last);
        Assert.Same(last.gashikoSmile, last.GetComponent<Image>().sprite);
        Assert.Equal(new Vector2(148, 96), ((RectTransform)last.transform).sizeDelta);
        Assert.True(Desk.Go("Canvas").GetComponent<ScreenSaver>().cantScreenSaver);
        // After 1.55 s exactly one error window is open.
        EngineHost.Run(1.55f);
        Assert.Equal(1, Windows());
        Assert.Equal("ガシシャチ", Desk.Go("Canvas/MessageWindow(Clone)/Message").GetComponent<Text>().text);
        GameObject blue = Desk.Go("Canvas/BlueScreenField");
        // Frames run until the blue screen appears, capped at 1000. By then 59 windows exist, the
        // cursor is hidden and the blue screen is drawn on top.
        for (int i = 0; i < 1000 && !blue.activeSelf; i++)
        {
            EngineHost.Frame();
        }
        Assert.Equal(59, Windows());
        Assert.False(Cursor.visible || Desk.Go("Canvas/NegaPogiField").activeSelf);
        Assert.True(Desk.OnTop(blue));
        Assert.Equal(1024, blue.GetComponent<Image>().sprite.texture.width);
        // The blue screen turns blue with its text, then black, then shows the credits. MainScene
        // is still loaded until the final 7 s wait.
        EngineHost.Run(4.1f);
        Assert.Equal(new Color(0f, 0f, 0.5019608f, 1.0f), blue.GetComponent<Image>().color);
        Assert.True(Desk.Go("Canvas/BlueScreenField/BlueScreenText").activeSelf);
        Assert.False(Desk.Go("Canvas/BlueScreenField/CursorImage").activeSelf);
        EngineHost.Run(5f);
        Assert.Equal(Color.black, blue.GetComponent<Image>().color);
        EngineHost.Run(6f);
        Assert.StartsWith("THANK YOU FOR PLAYING\n\n", Desk.Go("Canvas/BlueScreenField/EndText").GetComponent<Text>().text);
        Assert.Equal("MainScene", EngineHost.sceneName);
        // The clear flag is set, the cursor is visible again and is2001 is reset by the time
        // TitleScene loads.
        EngineHost.Run(7f);
        Assert.Equal("TitleScene", EngineHost.sceneName);
        Assert.True(GameIsClear.isClear && Cursor.visible);
        Assert.False(StaticData.is2001);
    }

    [Fact]
    public void AfterClearingEveryPageButTheClearAddressIsNotFound()
    {
        // Browser(false) skips Load's reset of isClear, so the clear state reaches MainScene.
        StaticData.Init();
        GameIsClear.isClear = true;
        PageTransition pages = Desk.Browser(false).GetComponent<PageTransition>();
        Assert.Equal(0, Desk.Shown());
        Assert.Equal(Desk.Page(1).url, pages.inputField.text);
        Assert.Same(Desk.Go("Canvas").GetComponent<SaveTheWallPaper>().clearSprite, Desk.Go("Canvas/WallPaper").GetComponent<Image>().sprite);
        // Once cleared, every page except 39 shows the not-found page 0, whether opened by id or
        // by url.
        pages.PageSelecterID(2);
        Assert.Equal(0, Desk.Shown());
        pages.PageSelecterID(39);
        Assert.Equal(39, Desk.Shown());
        // Page 3's url gives page 0, while the address "clear" opens page 39.
        pages.PageSelecterURL(Desk.Page(3).url);
        Assert.Equal(0, Desk.Shown());
        pages.PageSelecterURL("clear");
        Assert.Equal(39, Desk.Shown());
        GameIsClear.isClear = false;
    }

    [Fact]
    public void TurningOffClosesTheBrowserClearsTheDesktopAndReturnsToTheTitle()
    {
        Desk.Browser();
        Desk.Go("Canvas").GetComponent<TurnOff>().TurnOffGame();
        // One frame after TurnOffGame, the browser is gone and the shortcut and both task bars are
        // hidden, but the wallpaper remains.
        EngineHost.Frame();
        Assert.Null(Desk.Go("Canvas/Browser(Clone)"));
        Assert.False(Desk.Go("Canvas/XplorerShortcut").activeSelf || Desk.Go("Canvas/TaskBar").activeSelf || Desk.Go("Canvas/TaskBar2").activeSelf);
        Assert.True(Desk.Go("Canvas/WallPaper").activeSelf);
        // After 3 s the wallpaper and RightClickField are hidden too. TitleScene loads only after
        // 1.1 s more.
        EngineHost.Run(3f);
        Assert.False(Desk.Go("Canvas/WallPaper").activeSelf || Desk.Go("Canvas/RightClickField").activeSelf);
        Assert.Equal("MainScene", EngineHost.sceneName);
        EngineHost.Run(1.1f);
        Assert.Equal("TitleScene", EngineHost.sceneName);
    }
}
