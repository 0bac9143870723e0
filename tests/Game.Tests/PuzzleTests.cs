/*
 * Exercises the fill-event puzzle elements by building each one from bare objects, making it live,
 * picking a file with Desk.Pick and clicking the element with Desk.Click, then advancing time with
 * EngineHost.Run or EngineHost.Frame to check the effects. Every test begins with Desk.Browser()
 * and sets the element's fields by hand before Desk.Live, because the assertions read those same
 * fields back. Within each test, the picked path matches the path given to Desk.Element for the
 * element that is then clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class PuzzleTests
{
    [Fact]
    public void TheDoorSlidesOpenOnceAndShowsTheExit()
    {
        Desk.Browser();
        DoorFillEvent door = Desk.Element<DoorFillEvent>(MyEventTrigger.EventType.Fill, "C:\\key.obj");
        door.exit = Desk.Obj("Exit", door.transform);
        door.doorObject = Desk.Obj("Door", door.transform).AddComponent<DoorOpen>();
        // The door is moved through thisObject, so thisObject is pointed at the door's own
        // transform; the cast throws InvalidCastException unless Desk.Obj gives the object a
        // RectTransform.
        door.doorObject.thisObject = (RectTransform)door.doorObject.transform;
        door.doorObject.thisObject.sizeDelta = new Vector2(200, 100);
        door.doorObject.speed = 30;
        door.doorObject.fps = 2;
        Desk.Live(door.doorObject);
        Desk.Pick("C:\\key.obj");
        Desk.Click(door);
        // The exit is expected to show at the click itself, before any time passes.
        Assert.True(door.exit.activeSelf);
        // With width 200, speed 30 and fps 2, the door is expected at x = 210 after one second of
        // run time.
        EngineHost.Run(1f);
        Assert.Equal(210, door.doorObject.thisObject.anchoredPosition.x);
        // The trigger component is expected to be gone after the click, so the door cannot be
        // clicked open a second time.
        Assert.Null(door.GetComponent<MyEventTrigger>());
    }

    [Fact]
    public void TheWindmillAndSignalAttachesSetTheirPagesGoing()
    {
        Desk.Browser();
        WindFillEvent wind = Desk.Element<WindFillEvent>(MyEventTrigger.EventType.Fill, "C:\\wind.obj");
        // All four propellers are set to speed 10 and fps 5 and made active before the click, but
        // only the fourth is checked later.
        RotateImage[] propellers = new RotateImage[4];
        for (int i = 0; i < 4; i++)
        {
            propellers[i] = Desk.Obj("Propeller", wind.transform).AddComponent<RotateImage>();
            propellers[i].image = propellers[i].gameObject;
            propellers[i].speed = 10;
            propellers[i].fps = 5;
            propellers[i].gameObject.SetActive(true);
        }
        wind.pro1 = propellers[0];
        wind.pro2 = propellers[1];
        wind.pro3 = propellers[2];
        wind.pro4 = propellers[3];
        wind.back = Desk.Obj("Back", wind.transform).AddComponent<ChangeColor>();
        // The back starts pure red (r 1, b 0), which is what the half-red, half-blue check below
        // is measured against.
        wind.back.gameObject.AddComponent<Image>().color = Color.red;
        wind.back.gameObject.SetActive(true);
        wind.oldSmile = Desk.Obj("Old", wind.transform);
        wind.newSmile = Desk.Obj("New", wind.transform);
        wind.oldSmile.SetActive(true);
        Desk.Live(wind);
        Desk.Pick("C:\\wind.obj");
        Desk.Click(wind);
        Assert.True(wind.newSmile.activeSelf && !wind.oldSmile.activeSelf);
        // After ten frames, the fourth propeller is expected at -20 degrees on z and the back
        // colour at r 0.5 and b 0.5.
        for (int i = 0; i < 10; i++)
        {
            EngineHost.Frame();
        }
        Assert.Equal(-20f, propellers[3].transform.rotation.eulerAngles.z);
        Assert.Equal(0.5f, wind.back.image.color.r, 3);
        Assert.Equal(0.5f, wind.back.image.color.b, 3);

        ShingouFillEvent signals = Desk.Element<ShingouFillEvent>(MyEventTrigger.EventType.Fill, "C:\\blue.obj");
        // The chained assignment puts one Image in all six first slots, so checking shingou1
        // covers all six; shingou7 gets its own Image and is checked separately.
        signals.shingou1 = signals.shingou2 = signals.shingou3 = signals.shingou4 = signals.shingou5 = signals.shingou6 = signals.gameObject.AddComponent<Image>();
        signals.shingou7 = Desk.Obj("Seventh", signals.transform).AddComponent<Image>();
        signals.aoshingou = Desk.Sprite("blue");
        signals.monalisa = Desk.Obj("Monalisa", signals.transform);
        Desk.Live(signals);
        Desk.Pick("C:\\blue.obj");
        Desk.Click(signals);
        Assert.Same(signals.aoshingou, signals.shingou1.sprite);
        Assert.Same(signals.aoshingou, signals.shingou7.sprite);
        Assert.True(signals.monalisa.activeSelf);
    }

    [Fact]
    public void TheCrtAttachPlaysItsVideoOnceTheSoundEnds()
    {
        Desk.Browser();
        CRTFillEvent crt = Desk.Element<CRTFillEvent>(MyEventTrigger.EventType.Fill, "C:\\crt.obj");
        crt.off = Desk.Obj("Off", crt.transform);
        crt.off.SetActive(true);
        crt.audioSource = crt.GetComponent<AudioSource>();
        // The clip lasts half a second, and the video is expected to start only once it has run
        // out.
        crt.audioClip = Desk.Clip(0.5f);
        crt.rawImage = crt.gameObject.AddComponent<RawImage>();
        crt.rawImage.enabled = false;
        crt.videoPlayer = crt.gameObject.AddComponent<VideoPlayer>();
        GameObject screen = Desk.Obj("Screen", crt.transform);
        crt.crtcursorTexture = screen.AddComponent<CRTCursorTexture>();
        crt.crtcursorTexture.cursorTexture = Desk.Texture("crt_cursor");
        // The render texture is created here, so the check after Desk.Live shows that going live
        // released it.
        RenderTextureRelease release = screen.AddComponent<RenderTextureRelease>();
        release.rt = new RenderTexture();
        release.rt.Create();
        crt.myEventTrigger = Desk.Element<MyEventTrigger>(MyEventTrigger.EventType.OtherEvent, null, screen.transform);
        // The screen's trigger starts disabled and is expected to be on again only when the video
        // starts.
        crt.myEventTrigger.enabled = false;
        Desk.Live(crt.myEventTrigger);
        Assert.False(release.rt.IsCreated());
        Desk.Pick("C:\\crt.obj");
        Desk.Click(crt);
        Assert.False(crt.off.activeSelf);
        EngineHost.PointerEnter(screen);
        // 0.45 s is still inside the 0.5 s clip, so the video must not have started; the next 0.1
        // s takes the total to 0.55 s, past the clip's end.
        EngineHost.Run(0.45f);
        Assert.False(crt.videoPlayer.isPlaying);
        EngineHost.Run(0.1f);
        Assert.True(crt.videoPlayer.isPlaying && crt.rawImage.enabled && crt.myEventTrigger.enabled);
        Assert.Equal("crt_cursor", EngineHost.cursorTexture.name);
    }

    [Fact]
    public void TheMovieAndTheFinalAttachesRunOnceAndTheDoorOpensAtZero()
    {
        Desk.Browser();
        MovieStart movie = Desk.Element<MovieStart>(MyEventTrigger.EventType.Fill, "C:\\film.obj");
        movie.animator = movie.gameObject.AddComponent<Animator>();
        Desk.Live(movie);
        Desk.Pick("C:\\film.obj");
        Desk.Click(movie);
        // The click is expected to set the animator's StartTrigger bool.
        Assert.True(movie.animator.GetBool("StartTrigger"));

        GameObject mother = Desk.Obj("Mother");
        mother.AddComponent<AudioSource>();
        FinalMotherCount count = mother.AddComponent<FinalMotherCount>();
        count.countText = mother.AddComponent<Text>();
        // With finalCount 2, the text reads "2" as soon as the counter goes live, before any
        // click.
        count.finalCount = 2;
        count.finalDoor = Desk.Obj("FinalDoor", mother.transform);
        FinalAirnoiaFillEvent[] airs = new FinalAirnoiaFillEvent[2];
        for (int i = 0; i < 2; i++)
        {
            airs[i] = Desk.Element<FinalAirnoiaFillEvent>(MyEventTrigger.EventType.Fill, "C:\\air.obj", mother.transform);
            airs[i].motherObject = mother;
            airs[i].flashCircle = mother.AddComponent<Animator>();
            airs[i].gameObject.SetActive(true);
        }
        Desk.Live(count);
        Assert.Equal("2", count.countText.text);
        Desk.Pick("C:\\air.obj");
        Desk.Click(airs[0]);
        // The second click on the same element is a duplicate; the element is already inactive and
        // the count stays at 1.
        Desk.Click(airs[0]);
        Assert.False(airs[0].gameObject.activeSelf);
        Assert.Equal("1", count.countText.text);
        Assert.False(count.finalDoor.activeSelf);
        // Clicking the second element takes the count to zero, which is expected to show the final
        // door and turn the text red.
        Desk.Click(airs[1]);
        Assert.True(count.finalDoor.activeSelf);
        Assert.Equal(Color.red, count.countText.color);
        // With the door hidden again, one more CountOne takes the count to -1 but leaves the door
        // hidden, so going below zero does not reopen it.
        count.finalDoor.SetActive(false);
        count.CountOne();
        Assert.Equal("-1", count.countText.text);
        Assert.False(count.finalDoor.activeSelf);
    }
}
