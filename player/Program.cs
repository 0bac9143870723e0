using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The console player: loads TitleScene, then takes one typed command a line where a person would
/// use the mouse and keyboard, until the end of input or until the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("TitleScene");
        // The first frame loads the scene, the second starts its scripts.
        EngineHost.Frame();
        EngineHost.Frame();
        string line;
        while (!EngineHost.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : "";
            bool done;
            try
            {
                done = Run(words[0], rest);
            }
            catch (Exception)
            {
                // A command that can't be carried out (a word for a number, a missing ARG) is a slip.
                done = false;
            }
            if (!done)
            {
                Console.WriteLine("? " + line);
            }
        }
    }

    private static bool Run(string command, string rest)
    {
        string[] args = rest.Split(' ');
        switch (command)
        {
            case "key":
                EngineHost.PressKey(Enum.Parse<KeyCode>(rest));
                return true;
            case "mouse":
                EngineHost.mousePosition = new Vector3(Number(args[0]), Number(args[1]), 0);
                return true;
            case "wait":
                EngineHost.Run(Number(rest));
                return true;
            case "show":
                Show(rest);
                return true;
            case "":
                return true;
        }
        GameObject target = Target(rest, out string[] tail);
        if (target == null)
        {
            return false;
        }
        switch (command)
        {
            case "click":
            case "rclick":
                EngineHost.PointerDown(target, command == "click" ? PointerEventData.InputButton.Left : PointerEventData.InputButton.Right);
                return true;
            case "hover":
                EngineHost.PointerEnter(target);
                return true;
            case "leave":
                EngineHost.PointerExit(target);
                return true;
            case "type":
                target.GetComponent<InputField>().text = string.Join(" ", tail);
                return true;
            case "call":
                return Call(target, tail);
        }
        return false;
    }

    // The longest start of the words that names an object; the words after it are returned in tail.
    private static GameObject Target(string rest, out string[] tail)
    {
        string[] words = rest.Split(' ');
        for (int n = words.Length; n > 0; n--)
        {
            GameObject go = EngineHost.Find(string.Join(" ", words.Take(n)));
            if (go != null)
            {
                tail = words.Skip(n).ToArray();
                return go;
            }
        }
        tail = null;
        return null;
    }

    // What a button or UI event wired in a scene would call: Type.Method [ARG].
    private static bool Call(GameObject target, string[] tail)
    {
        string[] name = tail.Length > 0 ? tail[0].Split('.') : new string[0];
        Type type = name.Length == 2 ? typeof(PageData).Assembly.GetType(name[0]) : null;
        Component component = type == null ? null : target.GetComponent(type);
        MethodInfo method = component == null ? null : type.GetMethod(name[1]);
        if (method == null)
        {
            return false;
        }
        object[] values = method.GetParameters()
            .Select(p => Convert.ChangeType(tail[1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        EngineHost.Guard(() => method.Invoke(component, values));
        return true;
    }

    private static void Show(string path)
    {
        var roots = path == "" ? EngineHost.Roots : new[] { EngineHost.Find(path) }.Where(r => r != null);
        foreach (GameObject root in roots)
        {
            Show(root.transform, 0);
        }
        Texture2D cursor = EngineHost.cursorTexture;
        Console.WriteLine("cursor: " + (cursor ? cursor.name : "none") + "  clipboard: " + GUIUtility.systemCopyBuffer);
    }

    private static void Show(Transform t, int depth)
    {
        if (!t.gameObject.activeInHierarchy)
        {
            return;
        }
        string text = t.GetComponent<Text>()?.text ?? t.GetComponent<InputField>()?.text;
        Console.WriteLine(new string(' ', depth * 2) + t.name + (text == null ? "" : ": " + text.Replace("\n", "\\n")));
        foreach (Transform child in t)
        {
            Show(child, depth + 1);
        }
    }

    private static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
