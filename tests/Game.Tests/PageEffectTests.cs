/*
 * Checks page scripts driven by frame counts and start-up: moving, jumping and sprite-cycling
 * objects, typed text that grows its page, rainbow text, the daily face, and cursor textures on
 * hover. Each object is made inactive by Desk.Obj, filled in, then started by Desk.Live, which
 * runs one frame. The assertions count frames from that point.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PageEffectTests
{
    [Fact]
    public void MovingObjectsStepEveryFpsFramesAndWrapAtTheEdges()
    {
        Desk.Browser();
        ObjectMove mover = Desk.Obj("Mover").AddComponent<ObjectMove>();
        mover.thisObject = (RectTransform)mover.transform;
        mover.thisObject.sizeDelta = new Vector2(100, 100);
        mover.parentCanvas = (RectTransform)Desk.Go("Canvas").transform;
        mover.direction = ObjectMove.MoveDirection.Left;
        mover.speed = 100;
        // With fps 2 the mover takes a 100-unit step every second frame.
        mover.fps = 2;
        mover.loop = true;
        RandomMove jumper = mover.gameObject.AddComponent<RandomMove>();
        jumper.thisObject = (RectTransform)Desk.Obj("Jumper", mover.transform).transform;
        jumper.fps = 1;
        jumper.minX = jumper.minY = 10;
        jumper.maxX = jumper.maxY = 20;
        RotationChemistry chemistry = mover.gameObject.AddComponent<RotationChemistry>();
        chemistry.chemical = mover.gameObject.AddComponent<Image>();
        chemistry.chemicals = new[] { Desk.Sprite("c0"), Desk.Sprite("c1") };
        chemistry.fps = 2;
        Desk.Live(mover);
        // Moving left, the object starts at -100, one width of 100 to the left.
        Assert.Equal(-100, mover.thisObject.anchoredPosition.x);
        Assert.Same(chemistry.chemicals[0], chemistry.chemical.sprite);
        // Ten frames give five steps, and the object wraps across the Canvas edge to x = 562. The
        // sprite swaps five times, an odd count, so sprite 1 shows.
        for (int i = 0; i < 10; i++)
        {
            EngineHost.Frame();
        }
        Assert.Equal(562, mover.thisObject.anchoredPosition.x);
        Assert.Same(chemistry.chemicals[1], chemistry.chemical.sprite);
        // Two more frames make a sixth swap, back to sprite 0.
        EngineHost.Frame();
        EngineHost.Frame();
        Assert.Same(chemistry.chemicals[0], chemistry.chemical.sprite);
        // With fps 1 the jumper has moved by now, and its y lies within minY to maxY.
        Assert.InRange(jumper.thisObject.anchoredPosition.y, 10, 20);
    }

    [Fact]
    public void TextScriptTypesItsTextGrowingThePageAndScrollingDown()
    {
        Desk.Browser();
        TextScript script = Desk.Obj("Page").AddComponent<TextScript>();
        script.canvas = (RectTransform)script.transform;
        script.canvas.sizeDelta = new Vector2(986, 200);
        script.text = Desk.Obj("Text", script.transform).AddComponent<Text>();
        script.text.fontSize = 20;
        script.textRect = (RectTransform)script.text.transform;
        script.textRect.sizeDelta = new Vector2(900, 100);
        script.textData = script.gameObject.AddComponent<Text>();
        // Text is typed from textData one line at a time.
        script.textData.text = "a\nb\nc\nd";
        script.speed = 2;
        Desk.Live(script);
        // At start only the first line shows. The text rect grows by the 20-unit font size from
        // 100 to 120, and the 200-high page still fits it without scrolling.
        Assert.Equal("a\n", script.text.text);
        Assert.Equal(120, script.textRect.sizeDelta.y);
        Assert.Equal(200, script.canvas.sizeDelta.y);
        Assert.Equal(1f, Desk.Go("Canvas/Browser(Clone)/Scroll View").GetComponent<MyScrollRect>().verticalNormalizedPosition);
        // A second line makes the text 140 high and the page 220, and the view scrolls to the
        // bottom (0).
        EngineHost.Frame();
        Assert.Equal(140, script.textRect.sizeDelta.y);
        Assert.Equal(220, script.canvas.sizeDelta.y);
        Assert.Equal(0f, Desk.Go("Canvas/Browser(Clone)/Scroll View").GetComponent<MyScrollRect>().verticalNormalizedPosition);
        // Two more frames type the rest, and the page reaches 240.
        EngineHost.Frame();
        EngineHost.Frame();
        Assert.Equal("a\nb\nc\nd", script.text.text);
        Assert.Equal(240, script.canvas.sizeDelta.y);
    }

    [Fact]
    public void RainbowTextShiftsItsColoursAndTodaysFaceMatchesItsCaption()
    {
        Desk.Browser();
        TextRainbow rainbow = Desk.Obj("Rainbow").AddComponent<TextRainbow>();
        rainbow.texts = new Text[3];
        for (int i = 0; i < 3; i++)
        {
            rainbow.texts[i] = Desk.Obj("T", rainbow.transform).AddComponent<Text>();
            // Each text gets a distinct red value, so the shift can be read from the colours.
            rainbow.rainbow[i] = new Color(i, 0, 0);
        }
        TodayFace today = rainbow.gameObject.AddComponent<TodayFace>();
        today.face = rainbow.gameObject.AddComponent<Image>();
        today.text = rainbow.texts[0];
        for (int i = 0; i < 4; i++)
        {
            today.faces[i] = Desk.Sprite("face" + i);
        }
        Desk.Live(rainbow);
        // The colours are shifted by one: text 0 gets rainbow colour 1 and text 2 gets colour 0.
        Assert.Equal(new Color(1, 0, 0), rainbow.texts[0].color);
        Assert.Equal(new Color(0, 0, 0), rainbow.texts[2].color);
        string[] captions = { "流離の街。", "マキビシの意思。", "灯火の起死。", "傀儡の民。" };
        // The face is chosen at start, so the test checks that the sprite's index matches the
        // caption's index rather than a fixed face.
        Assert.Equal(System.Array.IndexOf(today.faces, today.face.sprite), System.Array.IndexOf(captions, today.text.text));
    }

    [Fact]
    public void CursorScriptsSetTheirTexturesAndHotSpots()
    {
        Desk.Browser();
        ChangeCursorWing wing = Desk.Obj("Wing").AddComponent<ChangeCursorWing>();
        wing.wingTexture = Desk.Texture("wing");
        wing.defaultTexture = Desk.Texture("default");
        ChangeCursorWing2 wing2 = Desk.Obj("Wing2").AddComponent<ChangeCursorWing2>();
        wing2.wingTexture = wing.wingTexture;
        ResetCursorTexture reset = wing.gameObject.AddComponent<ResetCursorTexture>();
        reset.cursorTexture = Desk.Texture("reset");
        ButtonTextures buttons = wing.gameObject.AddComponent<ButtonTextures>();
        Desk.Live(wing);
        Desk.Live(wing2);
        // The wing cursor uses hot spot (20, 60), and the default cursor uses (8, 8).
        EngineHost.PointerEnter(wing.gameObject);
        Assert.Equal("wing", EngineHost.cursorTexture.name);
        Assert.Equal(new Vector2(20, 60), EngineHost.cursorHotSpot);
        EngineHost.PointerExit(wing.gameObject);
        Assert.Equal("default", EngineHost.cursorTexture.name);
        Assert.Equal(new Vector2(8, 8), EngineHost.cursorHotSpot);
        // ChangeCursorWing2 works the other way round: entering sets the default cursor and
        // leaving sets the wing.
        EngineHost.PointerEnter(wing2.gameObject);
        Assert.Equal("default", EngineHost.cursorTexture.name);
        EngineHost.PointerExit(wing2.gameObject);
        Assert.Equal("wing", EngineHost.cursorTexture.name);
        reset.ResetCursor();
        Assert.Equal("reset", EngineHost.cursorTexture.name);
        // ButtonTextures filled its textures when it started, and the forward mono one is checked
        // by name.
        Assert.Equal("button_forward_mono", buttons.textureButtonForwardMono.name);
    }
}
