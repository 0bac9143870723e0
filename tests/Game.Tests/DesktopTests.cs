/*
 * Checks desktop windowing and sound on MainScene: the shortcut's double-click timing, the start
 * menu, the task bar tab, and the two audio scripts. Desk.OnTop tests drawing order by asking
 * whether an object is the last child of its parent.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DesktopTests
{
    [Fact]
    public void ShortcutOpensOnADoubleClickWithinTwentyFramesAndRaisesAnOpenBrowser()
    {
        Desk.Load("MainScene");
        // After one click the Unclick object is active; it is inactive again once the browser
        // opens.
        Desk.Click("Canvas/XplorerShortcut");
        Assert.True(Desk.Go("Canvas/Unclick").activeSelf);
        // A second click 20 frames later counts as a new first click and opens nothing. A click 19
        // frames after that one opens the browser.
        for (int i = 0; i < 20; i++)
        {
            EngineHost.Frame();
        }
        Desk.Click("Canvas/XplorerShortcut");
        Assert.Null(Desk.Go("Canvas/Browser(Clone)"));
        for (int i = 0; i < 19; i++)
        {
            EngineHost.Frame();
        }
        Desk.Click("Canvas/XplorerShortcut");
        GameObject browser = Desk.Go("Canvas/Browser(Clone)");
        Assert.True(browser.activeInHierarchy);
        Assert.True(Desk.Go("Canvas/TaskBar/Tab").activeSelf);
        Assert.False(Desk.Go("Canvas/Unclick").activeSelf);
        EngineHost.Run(1.1f);

        // Minimizing moves the browser to sibling index 0, behind everything else on the Canvas.
        browser.GetComponent<TabCaller>().ButtonMinus();
        Assert.Same(browser.transform, browser.transform.parent.GetChild(0));
        // A double-click while the browser exists raises that window to the top, and no second
        // Browser(Clone) is made.
        Desk.Click("Canvas/XplorerShortcut");
        Desk.Click("Canvas/XplorerShortcut");
        Assert.True(Desk.OnTop(browser));
        Assert.Single(Desk.Go("Canvas").transform.Cast<Transform>(), t => t.name == "Browser(Clone)");
    }

    [Fact]
    public void StartMenuOpensOnTopAndClosesOnAPressElsewhere()
    {
        Desk.Load("MainScene");
        OpenMenu menu = Desk.Go("Canvas").GetComponent<OpenMenu>();
        SelectMenu item = Desk.Go("Canvas/StartMenu/TurnOff").GetComponent<SelectMenu>();
        // Opening puts the menu last among its siblings. ChangeSelectColor turns an item's name
        // white.
        menu.OpenOrClose();
        Assert.True(menu.menu.activeSelf);
        Assert.True(Desk.OnTop(menu.menu));
        item.ChangeSelectColor();
        Assert.Equal(Color.white, item.mainName.color);
        // A press on RightClickField closes the menu and turns the item's name back to black.
        Desk.Click("Canvas/RightClickField");
        Assert.False(menu.menu.activeSelf);
        Assert.Equal(Color.black, item.mainName.color);
        // Each call toggles the menu, so two calls leave it closed.
        menu.OpenOrClose();
        menu.OpenOrClose();
        Assert.False(menu.menu.activeSelf);
    }

    [Fact]
    public void TaskBarTabRaisesLowersAndClosesTheBrowserUnderAShortName()
    {
        GameObject browser = Desk.Browser();
        TabCaller caller = browser.GetComponent<TabCaller>();
        TabControl tabs = Desk.Go("Canvas").GetComponent<TabControl>();
        // Names longer than seven characters keep seven characters plus " …". "1234567" has
        // exactly seven and is shown whole.
        caller.ChangeTabName("Shinjuku");
        Assert.Equal("Shinjuk …", tabs.tabText.text);
        caller.ChangeTabName("1234567");
        Assert.Equal("1234567", tabs.tabText.text);
        // ButtonMinus toggles. The first call lowers the window and shows the closed tab sprite;
        // the second raises it and shows the open sprite.
        caller.ButtonMinus();
        Assert.Same(browser.transform, browser.transform.parent.GetChild(0));
        Assert.Same(tabs.tabCloseSprite, tabs.tabImage.sprite);
        caller.ButtonMinus();
        Assert.True(Desk.OnTop(browser));
        Assert.Same(tabs.tabOpenSprite, tabs.tabImage.sprite);

        // Close is done by the Close button's two scripts. After a frame the tab is hidden, the
        // window is destroyed and the Canvas AudioSource plays.
        caller.ButtonX();
        Desk.Go("Canvas/Browser(Clone)/Close").GetComponent<DeleteSoundPlay>().Play();
        Desk.Go("Canvas/Browser(Clone)/Close").GetComponent<ButtonDeleteWindow>().DeleteParentWindow();
        EngineHost.Frame();
        Assert.False(Desk.Go("Canvas/TaskBar/Tab").activeSelf);
        Assert.Null(Desk.Go("Canvas/Browser(Clone)"));
        Assert.True(Desk.Go("Canvas").GetComponent<AudioSource>().isPlaying);
        // ButtonMinus on the destroyed window's caller; the test passes only if this call does not
        // throw.
        caller.ButtonMinus();
    }

    [Fact]
    public void SoundScriptsPlayTheirClip()
    {
        Desk.Load("MainScene");
        GameObject speaker = Desk.Obj("Speaker", Desk.Go("Canvas").transform);
        AudioController controller = speaker.AddComponent<AudioController>();
        AudioPlayer player = speaker.AddComponent<AudioPlayer>();
        controller.audioSource = player.audioSource = speaker.AddComponent<AudioSource>();
        controller.audioClip = new[] { Desk.Clip(0.1f), Desk.Clip(2f) };
        // id 1 selects the 2 s clip, so the clip is still playing 1 s later.
        controller.id = 1;
        controller.AudioPlay();
        EngineHost.Run(1f);
        Assert.True(player.audioSource.isPlaying);
        player.AudioStop();
        Assert.False(player.audioSource.isPlaying);
        player.audioSource.clip = Desk.Clip(1f);
        player.AudioPlay();
        Assert.True(player.audioSource.isPlaying);
    }
}
