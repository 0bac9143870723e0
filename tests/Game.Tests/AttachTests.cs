/*
 * Drives the browser's attach flow through Desk and EngineHost: a file is picked with the dropper
 * and a Fill element is clicked, then the tests check the resulting message window, cursor and
 * collected-object list. Each test builds its browser first. EngineHost.Frame is run wherever the
 * outcome is checked only after a frame has passed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AttachTests
{
    [Fact]
    public void ThePickedObjectAttachesWhereItMatchesAndElseOpensAnAttachError()
    {
        GameObject browser = Desk.Browser();
        ChangeDropper dropper = browser.GetComponent<ChangeDropper>();
        Texture2D key = Desk.Texture("key");
        Desk.Pick("C:\\key.obj", key);
        Assert.Equal("C:\\key.obj", dropper.GetDropperText());
        Assert.Same(key, dropper.dropperFieldImage.sprite.texture);

        // The target expects brain.obj, so clicking it while key.obj is picked is the mismatch
        // case.
        GashikoFillEvent target = Desk.Element<GashikoFillEvent>(MyEventTrigger.EventType.Fill, "C:\\brain.obj");
        target.brain = Desk.Obj("Brain", target.transform);
        target.PageCanvas = (RectTransform)target.transform;
        Desk.Live(target);
        Desk.Click(target);
        EngineHost.Frame();
        GameObject window = Desk.Go("Canvas/MessageWindow(Clone)");
        Assert.Equal("Attach Error", window.GetComponent<ControlMessageWindow>().titleText.text);
        Assert.Equal("'C:\\key.obj' と 'target'\nオブジェクト属性が一致していません。取得ファイルまたは添付先が間違っています。",
            Desk.Go("Canvas/MessageWindow(Clone)/Message").GetComponent<Text>().text);
        // A failed attach leaves the brain hidden.
        Assert.False(target.brain.activeSelf);
        Desk.Click("Canvas/MessageWindow(Clone)/Close");
        window.transform.Find("Close").GetComponent<ButtonDeleteWindow>().DeleteParentWindow();
        // The frame lets the closed window's removal take effect before the window is checked as
        // gone.
        EngineHost.Frame();
        Assert.Null(Desk.Go("Canvas/MessageWindow(Clone)"));

        // Picking the matching path, even with no texture, makes the attach succeed: the brain
        // shows, the page grows to 986 by 1100, and no window opens.
        Desk.Pick("C:\\brain.obj");
        Desk.Click(target);
        Assert.True(target.brain.activeSelf);
        Assert.Equal(new Vector2(986, 1100), target.PageCanvas.sizeDelta);
        Assert.Null(Desk.Go("Canvas/MessageWindow(Clone)"));
    }

    [Fact]
    public void CursorsShowWhatAClickWouldDoWithTheirHotSpots()
    {
        Desk.Browser();
        MyEventTrigger pick = Desk.Live(Desk.Element<MyEventTrigger>(MyEventTrigger.EventType.Dropper, "C:\\a.obj"));
        MyEventTrigger fill = Desk.Live(Desk.Element<MyEventTrigger>(MyEventTrigger.EventType.Fill, "C:\\b.obj"));
        // Hovering a Dropper element shows the dropper cursor and writes its path to the browser's
        // status text; leaving restores the default cursor.
        EngineHost.PointerEnter(pick.gameObject);
        Assert.Equal("mouse_dropper", EngineHost.cursorTexture.name);
        Assert.Equal(new Vector2(8, 24), EngineHost.cursorHotSpot);
        Assert.Equal("C:\\a.obj", Desk.Go("Canvas/Browser(Clone)/Status").GetComponent<Text>().text);
        EngineHost.PointerExit(pick.gameObject);
        Assert.Equal("mouse_cursor", EngineHost.cursorTexture.name);
        Assert.Equal(new Vector2(8, 8), EngineHost.cursorHotSpot);

        // With a.obj picked, a Fill element's cursor is a texture named after the picked path,
        // with hot spot (16, 24); a picked texture named cursor_object_finger gets (26, 8)
        // instead.
        Desk.Pick("C:\\a.obj");
        EngineHost.PointerEnter(fill.gameObject);
        Assert.Equal("C:\\a.obj", EngineHost.cursorTexture.name);
        Assert.Equal(new Vector2(16, 24), EngineHost.cursorHotSpot);
        Desk.Pick("C:\\c.obj", Desk.Texture("cursor_object_finger"));
        EngineHost.PointerEnter(fill.gameObject);
        Assert.Equal(new Vector2(26, 8), EngineHost.cursorHotSpot);
    }

    [Fact]
    public void CollectedObjectsAreRecordedOnlyWhileTheListIsOnAndKeptAcrossScenes()
    {
        AllObjectOnOff list = Desk.Browser().GetComponent<AllObjectOnOff>();
        // Both are picked before the list is switched on, so neither is recorded yet.
        Desk.Pick("C:\\two.obj", list.allObjectTexture2D[2]);
        Desk.Pick("C:\\five.obj", list.allObjectTexture2D[5]);
        AirnoiaFillEvent air = Desk.Element<AirnoiaFillEvent>(MyEventTrigger.EventType.Fill, "C:\\five.obj");
        air.audioSource = air.GetComponent<AudioSource>();
        air.flash = air.gameObject.AddComponent<Animator>();
        air.flash.enabled = false;
        // Clicking the matching Fill element enables its flash, removes its trigger and turns the
        // list on, recording the five.
        Desk.Click(Desk.Live(air));
        EngineHost.Frame();
        Assert.True(air.flash.enabled);
        Assert.Null(air.GetComponent<MyEventTrigger>());
        Assert.True(list.allObjectPanel.activeSelf && list.panels[5].activeSelf);
        Assert.False(list.panels[2].activeSelf);
        // Picking two again, now that the list is on, records it.
        Desk.Pick("C:\\two.obj", list.allObjectTexture2D[2]);
        Assert.True(list.panels[2].activeSelf);

        // A fresh browser built with false still shows the panel, and of the eight slots only 2
        // and 5 are on.
        list = Desk.Browser(false).GetComponent<AllObjectOnOff>();
        Assert.True(list.allObjectPanel.activeSelf);
        Assert.Equal(new[] { false, false, true, false, false, true, false, false }, System.Array.ConvertAll(list.panels, p => p.activeSelf));
    }
}
