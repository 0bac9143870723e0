/*
 * Checks clickable page characters and events. Each one is built by Desk.Element as an inactive
 * object holding an AudioSource and a MyEventTrigger, given the fields its script reads, and
 * started with Desk.Live. Clicks arrive as pointer-down events. Delays are reached with
 * EngineHost.Run for seconds or EngineHost.Frame for single frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClickEventTests
{
    [Fact]
    public void CharactersSpeakAndReactToClicks()
    {
        Desk.Browser();
        Bear bear = Desk.Element<Bear>(MyEventTrigger.EventType.OtherEvent);
        bear.voice = Desk.Clip(1f);
        bear.animator = bear.gameObject.AddComponent<Animator>();
        // One click starts the voice clip on the element's AudioSource and sets the MouthTrigger
        // bool on its animator.
        Desk.Click(Desk.Live(bear));
        Assert.True(bear.GetComponent<AudioSource>().isPlaying && bear.animator.GetBool("MouthTrigger"));

        DrShachitso doctor = Desk.Element<DrShachitso>(MyEventTrigger.EventType.OtherEvent);
        // Five 0.1 s clips and a final 0.5 s clip. The sixth click, spaced 0.2 s after the fifth,
        // reaches the last clip and sets EndTrigger.
        doctor.voices = new[] { Desk.Clip(0.1f), Desk.Clip(0.1f), Desk.Clip(0.1f), Desk.Clip(0.1f), Desk.Clip(0.1f), Desk.Clip(0.5f) };
        doctor.animator = doctor.gameObject.AddComponent<Animator>();
        // Obj creates the CRT inactive, and Live only activates the doctor and its parents, so the
        // CRT stays inactive until the doctor script turns it on.
        doctor.crt = Desk.Obj("CRT", doctor.transform);
        Desk.Live(doctor);
        for (int i = 0; i < 6; i++)
        {
            Desk.Click(doctor);
            EngineHost.Run(0.2f);
        }
        Assert.True(doctor.animator.GetBool("EndTrigger"));
        Assert.False(doctor.crt.activeSelf);
        // The 0.5 s clip began at the sixth click. The CRT is still off 0.2 s later and active 0.6
        // s after that click.
        EngineHost.Run(0.4f);
        Assert.True(doctor.crt.activeSelf);

        Shika deer = Desk.Element<Shika>(MyEventTrigger.EventType.OtherEvent);
        deer.smile = Desk.Obj("Smile", deer.transform);
        CursorController cursor = deer.gameObject.AddComponent<CursorController>();
        cursor.fingerCursor = Desk.Texture("finger");
        cursor.defaultCursor = Desk.Texture("default");
        // The MyEventTrigger that Element adds is destroyed, so the hover and click results here
        // come only from Shika and CursorController.
        Object.Destroy(deer.GetComponent<MyEventTrigger>());
        Desk.Live(deer);
        EngineHost.PointerEnter(deer.gameObject);
        Assert.Equal("finger", EngineHost.cursorTexture.name);
        Desk.Click(deer);
        Assert.Equal("default", EngineHost.cursorTexture.name);
        Assert.True(deer.smile.activeSelf);
        // The smile stays through 179 frames after the click and is hidden on the 180th.
        for (int i = 0; i < 179; i++)
        {
            EngineHost.Frame();
        }
        Assert.True(deer.smile.activeSelf);
        EngineHost.Frame();
        Assert.False(deer.smile.activeSelf);
    }

    [Fact]
    public void TheSkullChangesOnEachClickAndShowsItsLinkAfterTheFifth()
    {
        Desk.Browser();
        ChangeSkullSprite skull = Desk.Element<ChangeSkullSprite>(MyEventTrigger.EventType.OtherEvent);
        skull.audioSource = skull.GetComponent<AudioSource>();
        skull.background = skull.gameObject.AddComponent<Image>();
        skull.skull = Desk.Obj("Skull", skull.transform).AddComponent<Image>();
        skull.linkObject = Desk.Obj("Link", skull.transform);
        for (int i = 0; i < 5; i++)
        {
            skull.sprites[i] = Desk.Sprite("skull" + i);
            // Each index gets a distinct red value, so the background colour shows which step was
            // applied.
            skull.colors[i] = new Color(i, 0, 0);
        }
        Desk.Live(skull);
        // Four clicks reach sprite index 3 with the link still hidden. The fifth click applies
        // index 4, shows the link and removes the trigger.
        for (int i = 0; i < 4; i++)
        {
            Desk.Click(skull);
        }
        Assert.Same(skull.sprites[3], skull.skull.sprite);
        Assert.False(skull.linkObject.activeSelf);
        Desk.Click(skull);
        // Destroy takes effect at the end of the frame, so a frame must pass before the trigger is
        // gone.
        EngineHost.Frame();
        Assert.Equal(new Color(4, 0, 0), skull.background.color);
        Assert.True(skull.linkObject.activeSelf);
        Assert.Null(skull.GetComponent<MyEventTrigger>());
    }

    [Fact]
    public void NightOnlyEventsWarnByDayAndPlayOnceAtNight()
    {
        Desk.Browser();
        NeedNightError byDay = Desk.Element<NeedNightError>(MyEventTrigger.EventType.OtherEvent);
        byDay.title = "Error";
        byDay.message = "夜に来て";
        // By day, each click only opens the message window, and the trigger stays on the element.
        Desk.Click(Desk.Live(byDay));
        Desk.Click(byDay);
        EngineHost.Frame();
        Assert.Equal("夜に来て", Desk.Go("Canvas/MessageWindow(Clone)/Message").GetComponent<Text>().text);
        Assert.NotNull(byDay.GetComponent<MyEventTrigger>());

        // Desk.Browser(false) skips StaticData.Init, so the night flag set here survives the scene
        // reload.
        StaticData.Init();
        StaticData.isNight = true;
        Desk.Browser(false);
        NeedNightError atNight = Desk.Element<NeedNightError>(MyEventTrigger.EventType.OtherEvent);
        atNight.audioSource = atNight.GetComponent<AudioSource>();
        atNight.animator = atNight.gameObject.AddComponent<Animator>();
        // At night, one click starts the animation instead of a message, and the trigger is
        // removed so the event cannot repeat.
        Desk.Click(Desk.Live(atNight));
        EngineHost.Frame();
        Assert.True(atNight.animator.GetBool("StartTrigger"));
        Assert.Null(atNight.GetComponent<MyEventTrigger>());
        Assert.Null(Desk.Go("Canvas/MessageWindow(Clone)"));

        FinalAirnoiaLinkEvent link = Desk.Element<FinalAirnoiaLinkEvent>(MyEventTrigger.EventType.OtherEvent);
        link.audioSource = link.GetComponent<AudioSource>();
        // The animator starts disabled; the click enables it and removes this trigger as well.
        link.dark = link.gameObject.AddComponent<Animator>();
        link.dark.enabled = false;
        Desk.Click(Desk.Live(link));
        EngineHost.Frame();
        Assert.True(link.dark.enabled);
        Assert.Null(link.GetComponent<MyEventTrigger>());
    }
}
