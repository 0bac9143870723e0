using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the two scenes: the objects that the scripts look up and use, each script on
/// the object its code expects, with the fields a scene file would set. Art and sound are blank
/// placeholders, and every page is a blank page.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Must run before either scene loads: LoadScene throws for a scene name that was never
    /// registered, and EngineHost.Resource gives null for a path asked for while no maker is set.
    /// </summary>
    public static void Register()
    {
        // The name is what follows the first '/', so "Picture/mouse_cursor" gives a texture named
        // "mouse_cursor"; a path with no '/' keeps its whole text. Each path is made once and
        // cached, so repeated loads return the same object.
        EngineHost.resourceMaker = path =>
        {
            string name = path.Substring(path.IndexOf('/') + 1);
            // Only paths under Pages/ become page objects. Every other path, whatever its folder,
            // becomes a 16 x 16 texture, so Picture never returns null and Blank can read its
            // size.
            if (path.StartsWith("Pages/"))
            {
                GameObject page = Make(name, null);
                // Kept as a prefab, so the blank page gets no script messages and no Find sees it
                // until a copy is instantiated.
                EngineHost.Prefab(page);
                return page;
            }
            return new Texture2D(16, 16) { name = name };
        };
        EngineHost.RegisterScene("TitleScene", BuildTitle);
        EngineHost.RegisterScene("MainScene", BuildMain);
    }

    /// <summary>
    /// Runs inside LoadScene while loading is set, when no root is active in the hierarchy.
    /// AddComponent wakes nothing, so every field filled after it is in place before Awake and
    /// OnEnable run at the end of the load.
    /// </summary>
    private static void BuildTitle()
    {
        GameObject canvas = Make("Canvas", null);
        canvas.AddComponent<WindowSize>();
        canvas.AddComponent<GameEnd>();
        // One AudioSource on the canvas is shared by ResetData and GameStart.
        AudioSource audio = canvas.AddComponent<AudioSource>();
        GameObject menu = Make("StartMenu", canvas.transform);
        GameObject startButton = Make("StartButton", menu.transform);
        GameObject youkoso = Make("Youkoso", canvas.transform);
        youkoso.AddComponent<Text>().text = "ようこそ";

        IsClearCheck clearCheck = canvas.AddComponent<IsClearCheck>();
        clearCheck.gashiko = Make("Gashiko", canvas.transform);
        clearCheck.smileGashiko = Make("SmileGashiko", canvas.transform);
        clearCheck.userName = Label("UserName", canvas.transform);

        ResetData reset = canvas.AddComponent<ResetData>();
        reset.audioSource = audio;
        reset.audioClip = Sound("reset");
        reset.startMenu = menu;
        reset.youkoso = youkoso;
        reset.isClearCheck = clearCheck;

        GameStart start = canvas.AddComponent<GameStart>();
        start.audioSource = audio;
        // These clips are silent and differ only in length: 3 s is 132300 samples.
        start.audioClip = Sound("youkoso", 3f);
        start.menu = menu;
        startButton.AddComponent<StartEvent>().start = start;
        CursorController cursor = startButton.AddComponent<CursorController>();
        // Picture caches by path, so this cursor and the one BlueScreen gets in MainScene are the
        // same texture object.
        cursor.defaultCursor = Picture("mouse_cursor");
        cursor.fingerCursor = Picture("mouse_finger");

        BonusPage bonus = canvas.AddComponent<BonusPage>();
        // Starts inactive, unlike the other title objects.
        bonus.bonusPage = Make("BonusPage", canvas.transform, false);
        bonus.title = Picture("bonus_logo");
        bonus.gashiko = Picture("bonus_gashiko");
    }

    /// <summary>
    /// Built under the same loading rule as BuildTitle, so scripts find their fields filled when
    /// they first wake.
    /// </summary>
    private static void BuildMain()
    {
        GameObject ev = new GameObject("EventSystem");
        ev.AddComponent<PageData>();
        ev.AddComponent<MouseTextures>();
        // The message window is a prefab built before the canvas and kept out of the scene. The
        // cast holds because Make always gives a RectTransform.
        ev.AddComponent<OpenMessageWindow>().mWindow = (RectTransform)MessageWindow().transform;

        GameObject canvas = Make("Canvas", null);
        Transform c = canvas.transform;
        ((RectTransform)c).sizeDelta = new Vector2(1024, 768);
        AudioSource audio = canvas.AddComponent<AudioSource>();
        Image wallpaper = Make("WallPaper", c).AddComponent<Image>();
        GameObject rightClickField = Make("RightClickField", c);
        rightClickField.AddComponent<RightClickUpdate>();
        OpenMenu openMenu = canvas.AddComponent<OpenMenu>();
        // UnClickMenu gets the same OpenMenu that owns the start menu made below.
        rightClickField.AddComponent<UnClickMenu>().om = openMenu;

        GameObject taskBar = Make("TaskBar", c);
        GameObject tab = Make("Tab", taskBar.transform, false);
        TabControl tabControl = canvas.AddComponent<TabControl>();
        tabControl.tab = tab;
        tabControl.tabImage = tab.AddComponent<Image>();
        tabControl.tabText = Label("Text", tab.transform);
        tabControl.tabOpenSprite = Blank("tab_open");
        tabControl.tabCloseSprite = Blank("tab_close");

        GameObject taskBar2 = Make("TaskBar2", c);
        IsNight isNight = canvas.AddComponent<IsNight>();
        isNight.timeText = Label("Time", taskBar2.transform);
        GameObject timeFill = Make("TimeFill", taskBar2.transform, false);
        MyEventTrigger timeTrigger = timeFill.AddComponent<MyEventTrigger>();
        timeTrigger.Type = MyEventTrigger.EventType.Fill;
        timeTrigger.dropPath = "20:01";
        timeTrigger.objectName = "時計";
        // TimeFillEvent and IsNight share one Text, the Time label on TaskBar2.
        timeFill.AddComponent<TimeFillEvent>().timeText = isNight.timeText;

        GameObject shortcut = Make("XplorerShortcut", c);
        GameObject unclick = Make("Unclick", c, false);
        XplorerShortcut xplorer = shortcut.AddComponent<XplorerShortcut>();
        xplorer.icon = Make("Icon", shortcut.transform).AddComponent<Image>();
        xplorer.clicked = Make("Clicked", shortcut.transform).AddComponent<Image>();
        xplorer.unclick = unclick;
        xplorer.tabControl = tabControl;
        // The three-argument Color has alpha 1. The start menu item below reuses this colour.
        xplorer.selectColor = new Color(0f, 0f, 0.5f);
        OpenBrowser openBrowser = xplorer.openBrowser = canvas.AddComponent<OpenBrowser>();
        // Browser() builds a prefab, not a scene object. OpenBrowser is given the canvas to hold
        // its copies.
        openBrowser.browser = Browser();
        openBrowser.canvas = canvas;

        GameObject startMenu = openMenu.menu = Make("StartMenu", c, false);
        SelectMenu turnOffItem = Make("TurnOff", startMenu.transform).AddComponent<SelectMenu>();
        turnOffItem.mainName = Label("Name", turnOffItem.transform, "終了");
        turnOffItem.thisObj = turnOffItem.gameObject.AddComponent<Image>();
        turnOffItem.selectColor = xplorer.selectColor;

        // One NegaPogiField is shared by IsNight, BlueScreen and TurnOff. It starts inactive,
        // which keeps the glitch under it inactive too.
        GameObject nega = isNight.negaPogiField = Make("NegaPogiField", c, false);
        NegaPogiGlitch glitch = Make("NegaPogi", nega.transform).AddComponent<NegaPogiGlitch>();
        glitch.gameObject.AddComponent<Image>();
        glitch.canvas = (RectTransform)nega.transform;
        glitch.fps = 90;
        glitch.showFrame = 6;
        glitch.widthMin = glitch.heightMin = 50;
        glitch.widthMax = glitch.heightMax = 400;
        isNight.wallpaper = wallpaper;
        isNight.negaMaterial = new Material { name = "nega" };
        isNight.nightSound = Sound("night");

        // Inactive at start and sized like the canvas, 1024 x 768. The 200 x 100 image under it
        // takes the saver as its parentCanvas.
        GameObject saver = Make("ScreenSaver", c, false);
        ((RectTransform)saver.transform).sizeDelta = new Vector2(1024, 768);
        ScreenSaverClear saverClear = saver.AddComponent<ScreenSaverClear>();
        saverClear.imageDefault = Make("Default", saver.transform);
        saverClear.imageClear = Make("Clear", saver.transform);
        ScreenSaverObject bouncer = saverClear.imageDefault.AddComponent<ScreenSaverObject>();
        bouncer.thisObject = (RectTransform)bouncer.transform;
        bouncer.thisObject.sizeDelta = new Vector2(200, 100);
        bouncer.parentCanvas = (RectTransform)saver.transform;
        ScreenSaver screenSaver = canvas.AddComponent<ScreenSaver>();
        screenSaver.screenSaver = saver;

        GameObject board = Make("RightClickMenu", c, false);
        // A 160 x 120 menu that holds the five labels below, inside an inactive board.
        RectTransform menu = (RectTransform)Make("Menu", board.transform).transform;
        menu.sizeDelta = new Vector2(160, 120);
        RightClickMenuEvent menuEvent = board.AddComponent<RightClickMenuEvent>();
        menuEvent.back = Label("Back", menu, "戻る").gameObject;
        menuEvent.forward = Label("Forward", menu, "進む").gameObject;
        menuEvent.background = Label("Background", menu, "背景に設定").gameObject;
        menuEvent.copy = Label("Copy", menu, "URLをコピー").gameObject;
        menuEvent.paste = Label("Paste", menu, "URLを貼り付け").gameObject;
        menuEvent.wallpaper = wallpaper;
        RightClickMenu rightClickMenu = canvas.AddComponent<RightClickMenu>();
        rightClickMenu.MenuBoad = board;
        rightClickMenu.Menu = menu;

        BlueScreen blueScreen = canvas.AddComponent<BlueScreen>();
        blueScreen.negaPogiField = nega;
        blueScreen.blueScreenField = Make("BlueScreenField", c, false);
        blueScreen.blueScreenField.AddComponent<Image>();
        blueScreen.cursorImage = Make("CursorImage", blueScreen.blueScreenField.transform);
        blueScreen.cursorImage.AddComponent<Image>();
        // Label always makes an active object, so this text is switched off right after.
        blueScreen.blueScreenText = Label("BlueScreenText", blueScreen.blueScreenField.transform, "A fatal exception has occurred.").gameObject;
        blueScreen.blueScreenText.SetActive(false);
        blueScreen.endText = Label("EndText", blueScreen.blueScreenField.transform);
        blueScreen.cursor = Picture("mouse_cursor");
        blueScreen.audioClip = Sound("ending", 5f);
        blueScreen.beepSound = Sound("beep");

        canvas.AddComponent<AllObjectEnabled>();
        TurnOff turnOff = canvas.AddComponent<TurnOff>();
        turnOff.audioSource = audio;
        turnOff.audioClip = Sound("turnoff");
        turnOff.taskBar = taskBar;
        turnOff.startMenu = startMenu;
        turnOff.taskBar2 = taskBar2;
        turnOff.negaPogiField = nega;
        turnOff.rightClickField = rightClickField;
        turnOff.shortcut = shortcut;
        turnOff.wallPaper = wallpaper.gameObject;
        SaveTheWallPaper saveWallPaper = canvas.AddComponent<SaveTheWallPaper>();
        saveWallPaper.wallpaper = wallpaper;
        saveWallPaper.clearSprite = Blank("wallpaper_clear");
    }

    // The Browser prefab, which OpenBrowser makes into "Browser(Clone)" under the canvas.
    private static GameObject Browser()
    {
        // Built during the scene load like the rest, so its scripts never wake. Prefab at the end
        // then keeps the tree out of the scene.
        GameObject browser = Make("Browser", null);
        Transform b = browser.transform;
        browser.AddComponent<AudioSource>();
        Make("HDDSound", b).AddComponent<AudioSource>();
        browser.AddComponent<TabCaller>();
        browser.AddComponent<ControllPageName>();
        // RightClickData and PageTransition hold the same InputField, which is read back a few
        // lines below.
        browser.AddComponent<RightClickData>().inputField = Make("Address", b).AddComponent<InputField>();
        browser.AddComponent<ChangeStatusText>().statusText = Label("Status", b);

        PageTransition pages = browser.AddComponent<PageTransition>();
        pages.inputField = browser.GetComponent<RightClickData>().inputField;
        pages.pageName = Label("PageName", b);
        pages.clickSound = Sound("click", 0.2f);
        GameObject scrollView = Make("Scroll View", b);
        pages.myScrollRect = scrollView.AddComponent<MyScrollRect>();
        // Nested as Scroll View/Viewport/Content; only Content is kept in a field.
        pages.content = (RectTransform)Make("Content", Make("Viewport", scrollView.transform).transform).transform;

        BackAndForward history = browser.AddComponent<BackAndForward>();
        history.backObject = HistoryButton("Back", b);
        history.forwardObject = HistoryButton("Forward", b);
        history.backSprite = Blank("button_back");
        history.backMonoSprite = Blank("button_back_mono");
        history.forwardSprite = Blank("button_forward");
        history.forwardMonoSprite = Blank("button_forward_mono");

        ChangeDropper dropper = browser.AddComponent<ChangeDropper>();
        GameObject panel = Make("Panel", b);
        dropper.dropperFieldImage = Make("DropperField", panel.transform).AddComponent<Image>();
        dropper.dropperFieldText = Label("DropperText", panel.transform);
        dropper.defaultDropper = Picture("mouse_dropper");
        dropper.dropperSound = Sound("dropper", 0.2f);

        AllObjectOnOff allObject = browser.AddComponent<AllObjectOnOff>();
        allObject.allObjectPanel = Make("AllObject", b, false);
        // The count is the length of panels, and allObjectTexture2D must be at least as long or
        // the loop throws. For i = 2 this makes the inactive panel "Object2" and loads
        // "Picture/object2".
        for (int i = 0; i < allObject.panels.Length; i++)
        {
            allObject.panels[i] = Make("Object" + i, allObject.allObjectPanel.transform, false);
            allObject.allObjectTexture2D[i] = Picture("object" + i);
        }

        GameObject close = Make("Close", b);
        close.AddComponent<ButtonDeleteWindow>();
        close.AddComponent<DeleteSoundPlay>().audioClip = Sound("delete", 0.2f);
        // Comes after every child is made. Instantiate later copies each script's public fields
        // and points references into this tree at the copy's own objects.
        EngineHost.Prefab(browser);
        return browser;
    }

    /// <summary>
    /// The Button starts not interactable.
    /// </summary>
    private static GameObject HistoryButton(string name, Transform parent)
    {
        GameObject button = Make(name, parent);
        button.AddComponent<Button>().interactable = false;
        Make("Image", button.transform).AddComponent<Image>();
        return button;
    }

    /// <summary>
    /// Built during loading before the canvas, then kept as a prefab. Its Close button carries the
    /// same ButtonDeleteWindow as the browser's.
    /// </summary>
    private static GameObject MessageWindow()
    {
        GameObject window = Make("MessageWindow", null);
        ControlMessageWindow control = window.AddComponent<ControlMessageWindow>();
        control.titleText = Label("Title", window.transform);
        control.messageText = Label("Message", window.transform);
        Make("Close", window.transform).AddComponent<ButtonDeleteWindow>();
        EngineHost.Prefab(window);
        return window;
    }

    /// <summary>
    /// Every object gets a RectTransform, which the casts to RectTransform in this file rely on.
    /// Names and parents form the paths EngineHost.Find takes, such as "Canvas/TaskBar2/TimeFill",
    /// so renaming or reparenting changes what is found. An inactive object keeps its children
    /// inactive in the hierarchy.
    /// </summary>
    private static GameObject Make(string name, Transform parent, bool active = true)
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    private static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    private static Texture2D Picture(string name)
    {
        // Goes through EngineHost's resource maker. The result is null if the object stored under
        // the path is not a texture.
        return Resources.Load("Picture/" + name) as Texture2D;
    }

    private static Sprite Blank(string name)
    {
        Texture2D texture = Picture(name);
        // Covers the whole texture, 16 x 16 here, with the pivot at the bottom-left corner.
        return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
    }

    private static AudioClip Sound(string name, float seconds = 1f)
    {
        // Mono, 44100 samples per second, not streamed. The sample count is truncated, so 0.2 s
        // gives 8820 samples.
        return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
    }
}
