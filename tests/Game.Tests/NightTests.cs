/*
 * Checks the two ways the desktop becomes night and that each state survives a scene reload.
 * TimePage builds a page with its day object active, its night object inactive, a ChangeNight and
 * a TimeEventTriggerEnable, and places it first under the page content. The tests then look at the
 * task bar clock, the page's day and night objects, and the night visuals on the Canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class NightTests
{
    // The Time Change Zone page: its day and night objects, and the clock attach it arms.
    private static ChangeNight TimePage()
    {
        ChangeNight page = Desk.Obj("Miti").AddComponent<ChangeNight>();
        // The page is made the first child of the content.
        page.transform.SetAsFirstSibling();
        page.hiru = Desk.Obj("Hiru", page.transform);
        page.hiru.SetActive(true);
        page.yoru = Desk.Obj("Yoru", page.transform);
        page.gameObject.AddComponent<TimeEventTriggerEnable>();
        return Desk.Live(page);
    }

    [Fact]
    public void TheClockAttachTurnsTheDesktopToEveningAndItStaysAcrossScenes()
    {
        Desk.Browser();
        Text time = Desk.Go("Canvas/TaskBar2/Time").GetComponent<Text>();
        Assert.Equal("12:00", time.text);
        ChangeNight page = TimePage();
        GameObject timeFill = Desk.Go("Canvas/TaskBar2/TimeFill");
        // Starting the page activates the task bar's TimeFill target.
        Assert.True(timeFill.activeSelf);
        // The dropper picks up an object whose path is "20:01"; clicking TimeFill then sets the
        // clock to that text and switches the page to night.
        Desk.Pick("20:01");
        Desk.Click(timeFill);
        Assert.Equal("20:01", time.text);
        Assert.True(page.yoru.activeSelf && !page.hiru.activeSelf);
        // Removing the page hides TimeFill again, and its trigger is gone after the frame.
        Object.Destroy(page.gameObject);
        EngineHost.Frame();
        Assert.False(timeFill.activeSelf);
        Assert.Null(timeFill.GetComponent<MyEventTrigger>());

        // After a reload the clock still reads 20:01. A new page starts at night and TimeFill
        // stays hidden.
        Desk.Browser(false);
        Assert.Equal("20:01", Desk.Go("Canvas/TaskBar2/Time").GetComponent<Text>().text);
        page = TimePage();
        Assert.True(page.yoru.activeSelf);
        Assert.False(Desk.Go("Canvas/TaskBar2/TimeFill").activeSelf);
    }

    [Fact]
    public void TheCrtErrorBringsMidnightWhichStaysAndDarkensAndGlitchesPages()
    {
        Desk.Browser();
        CRTErrorEvent crt = Desk.Element<CRTErrorEvent>(MyEventTrigger.EventType.OtherEvent);
        crt.off = Desk.Obj("Off", crt.transform);
        crt.audioSource = crt.GetComponent<AudioSource>();
        crt.audioClip = Desk.Clip(0.3f);
        crt.rawImage = crt.gameObject.AddComponent<RawImage>();
        crt.videoPlayer = crt.gameObject.AddComponent<VideoPlayer>();
        crt.crtcursorTexture = crt.gameObject.AddComponent<CRTCursorTexture>();
        crt.myEventTrigger = Desk.Live(Desk.Element<MyEventTrigger>(MyEventTrigger.EventType.OtherEvent));
        // The clip lasts 0.3 s. At 0.2 s it is still day, and at 0.4 s night has begun and the
        // video is playing.
        Desk.Click(Desk.Live(crt));
        EngineHost.Run(0.2f);
        Assert.False(StaticData.isNight);
        EngineHost.Run(0.2f);
        // Night sets the clock to 00:00, swaps the wallpaper to the nega material and shows
        // NegaPogiField with the Canvas audio playing.
        IsNight night = Desk.Go("Canvas").GetComponent<IsNight>();
        Assert.True(night.isNight && crt.videoPlayer.isPlaying);
        Assert.Equal("00:00", night.timeText.text);
        Assert.Same(night.negaMaterial, night.wallpaper.material);
        Assert.True(night.negaPogiField.activeSelf && night.GetComponent<AudioSource>().isPlaying);

        Desk.Browser(false);
        night = Desk.Go("Canvas").GetComponent<IsNight>();
        Assert.Equal("00:00", night.timeText.text);
        Assert.True(night.negaPogiField.activeSelf);
        // On a night page, IsNightCheck turns the background black and GlitchEffects enables its
        // animator.
        IsNightCheck dark = Desk.Obj("Page").AddComponent<IsNightCheck>();
        dark.background = dark.gameObject.AddComponent<Image>();
        GlitchEffects glitch = dark.gameObject.AddComponent<GlitchEffects>();
        glitch.glitchAnimator = dark.gameObject.AddComponent<Animator>();
        glitch.glitchAnimator.enabled = false;
        Desk.Live(dark);
        Assert.Equal(Color.black, dark.background.color);
        Assert.True(glitch.glitchAnimator.enabled);

        Image nega = Desk.Go("Canvas/NegaPogiField/NegaPogi").GetComponent<Image>();
        NegaPogiGlitch flash = nega.GetComponent<NegaPogiGlitch>();
        // Frames run until the image goes transparent, the start of a hidden phase.
        while (nega.color.a == 1f)
        {
            EngineHost.Frame();
        }
        // The image stays hidden for fps frames in total, counting the frame that first hid it.
        for (int i = 1; i < flash.fps; i++)
        {
            EngineHost.Frame();
            Assert.Equal(0f, nega.color.a);
        }
        // It then reappears at a width between widthMin and widthMax and stays for showFrame
        // frames before hiding again.
        EngineHost.Frame();
        Assert.Equal(1f, nega.color.a);
        Vector2 size = ((RectTransform)nega.transform).sizeDelta;
        Assert.InRange(size.x, flash.widthMin, flash.widthMax);
        for (int i = 0; i < flash.showFrame; i++)
        {
            EngineHost.Frame();
        }
        Assert.Equal(0f, nega.color.a);
    }
}
