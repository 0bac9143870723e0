using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the player's scenes for the tests, and builds page objects the way a page prefab holds them.
/// </summary>
public static class Desk
{
    public static void Load(string scene, bool fresh = true)
    {
        if (fresh)
        {
            StaticData.Init();
            StaticData.start = true;
            GameIsClear.isClear = false;
            GUIUtility.systemCopyBuffer = "";
        }
        Scenes.Register();
        SceneManager.LoadScene(scene);
        EngineHost.Frame();
        EngineHost.Frame();
    }

    // MainScene with the browser opened by a double-click on its shortcut, its home page shown.
    public static GameObject Browser(bool fresh = true)
    {
        Load("MainScene", fresh);
        Click("Canvas/XplorerShortcut");
        Click("Canvas/XplorerShortcut");
        EngineHost.Run(1.1f);
        return Go("Canvas/Browser(Clone)");
    }

    public static GameObject Go(string path)
    {
        return EngineHost.Find(path);
    }

    public static Page Page(int id)
    {
        return Go("EventSystem").GetComponent<PageData>().Pages[id];
    }

    // The page the browser shows, by its id in PageData, once its loading time has run.
    public static int Shown()
    {
        EngineHost.Run(1.1f);
        string shown = Go("Canvas/Browser(Clone)/Scroll View/Viewport/Content").transform.GetChild(0).name;
        return System.Array.FindIndex(Go("EventSystem").GetComponent<PageData>().Pages, p => p.path + "(Clone)" == "Pages/" + shown);
    }

    // Drawn over its siblings: the last of them.
    public static bool OnTop(GameObject go)
    {
        Transform parent = go.transform.parent;
        return parent.GetChild(parent.childCount - 1) == go.transform;
    }

    public static void Click(string path, bool right = false)
    {
        Click(Go(path), right);
    }

    public static void Click(Component target, bool right = false)
    {
        Click(target.gameObject, right);
    }

    public static void Click(GameObject target, bool right = false)
    {
        EngineHost.PointerDown(target, right ? PointerEventData.InputButton.Right : PointerEventData.InputButton.Left);
    }

    // An inactive object under the page content (or under parent); Live starts it once it is set up.
    public static GameObject Obj(string name, Transform parent = null)
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.SetActive(false);
        go.transform.SetParent(parent ?? Go("Canvas/Browser(Clone)/Scroll View/Viewport/Content").transform);
        return go;
    }

    public static T Live<T>(T component) where T : Component
    {
        for (Transform t = component.transform; t != null; t = t.parent)
        {
            t.gameObject.SetActive(true);
        }
        EngineHost.Frame();
        return component;
    }

    // A clickable page element: a MyEventTrigger of that type on a new object, with its event script.
    public static T Element<T>(MyEventTrigger.EventType type, string dropPath = null, Transform parent = null) where T : Component
    {
        GameObject go = Obj(typeof(T).Name, parent);
        go.AddComponent<AudioSource>();
        MyEventTrigger trigger = go.AddComponent<MyEventTrigger>();
        trigger.Type = type;
        trigger.dropPath = dropPath;
        trigger.objectName = "target";
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    // Picks an object up with a dropper on the page.
    public static void Pick(string dropPath, Texture2D texture = null)
    {
        MyEventTrigger dropper = Element<MyEventTrigger>(MyEventTrigger.EventType.Dropper, dropPath);
        dropper.dropperImg = texture ?? Texture(dropPath);
        Click(Live(dropper));
    }

    public static Texture2D Texture(string name)
    {
        return new Texture2D(32, 48) { name = name };
    }

    public static Sprite Sprite(string name)
    {
        return UnityEngine.Sprite.Create(Texture(name), new Rect(0, 0, 32, 48), Vector2.zero);
    }

    public static AudioClip Clip(float seconds)
    {
        return AudioClip.Create("clip", (int)(seconds * 1000), 1, 1000, false);
    }
}
