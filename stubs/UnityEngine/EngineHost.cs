// A stand-in for part of the Unity engine: not Unity's own API but the host's side of it, the calls
// with which the player and the tests do what the editor, the scene files and the engine's loop do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EngineHost
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool loading;
        internal static string nextScene;
        internal static int frameCount;
        internal static double time;

        // Makes what Resources.Load finds under a path; each path is made once.
        public static Func<string, Object> resourceMaker;
        public static Vector3 mousePosition;
        public static Vector2 mouseScrollDelta;
        public static Texture2D cursorTexture;
        public static Vector2 cursorHotSpot;

        public static bool quit;
        public static string sceneName { get; private set; }

        public static IEnumerable<GameObject> Roots
        {
            get { return roots.ToList(); }
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        internal static Object Resource(string path)
        {
            if (!resources.TryGetValue(path, out Object asset) && resourceMaker != null)
            {
                asset = resources[path] = resourceMaker(path);
            }
            return asset;
        }

        // Keeps an object as a prefab: outside every scene, with no script messages, not found by Find.
        public static void Prefab(GameObject go)
        {
            bool was = go.activeInHierarchy;
            roots.Remove(go);
            go.inScene = false;
            if (was)
            {
                go.Propagate(false);
            }
        }

        // Finds an object, active or not, by its path from its scene root, as "Canvas/TaskBar2/TimeFill".
        public static GameObject Find(string path)
        {
            string[] parts = path.Split(new[] { '/' }, 2);
            GameObject root = roots.FirstOrDefault(r => r.name == parts[0]);
            if (root == null || parts.Length == 1)
            {
                return root;
            }
            Transform t = root.transform.Find(parts[1]);
            return t == null ? null : t.gameObject;
        }

        public static void PressKey(KeyCode key)
        {
            keys.Add(key);
        }

        public static void PointerDown(GameObject target, PointerEventData.InputButton button)
        {
            Pointer<IPointerDownHandler>(target, h => h.OnPointerDown(new PointerEventData { button = button }));
        }

        public static void PointerEnter(GameObject target)
        {
            Pointer<IPointerEnterHandler>(target, h => h.OnPointerEnter(new PointerEventData()));
        }

        public static void PointerExit(GameObject target)
        {
            Pointer<IPointerExitHandler>(target, h => h.OnPointerExit(new PointerEventData()));
        }

        // The event goes to the handlers on the object, or else on its nearest ancestor that has one.
        private static void Pointer<T>(GameObject target, Action<T> call)
        {
            if (!target.activeInHierarchy)
            {
                return;
            }
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                List<Component> handlers = t.gameObject.components.Where(c => c is T && ((Behaviour)c).enabled).ToList();
                foreach (Component h in handlers)
                {
                    Guard(() => call((T)(object)h));
                }
                if (handlers.Count > 0)
                {
                    return;
                }
            }
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * FrameRate());
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        private static int FrameRate()
        {
            // With no target frame rate set, a second here is always 60 frames; Unity then runs at
            // the platform's default rate.
            return Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
        }

        public static void Frame()
        {
            frameCount++;
            // Time moves by a fixed step per frame, 1/60 s at the default rate, not by real time
            // as Unity's clock does.
            time += 1.0 / FrameRate();
            List<Behaviour> live = roots.ToList().SelectMany(r => r.transform.Tree())
                .SelectMany(t => t.gameObject.components.OfType<Behaviour>()).Where(b => b.live).ToList();
            foreach (Behaviour b in live.Where(b => !b.started))
            {
                if (b.live)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (Behaviour b in live)
            {
                if (b.live && b.started)
                {
                    Send(b, "Update");
                }
            }
            Resume(c => !(c.wait is WaitForEndOfFrame) && c.steppedFrame != frameCount
                && (!(c.wait is WaitForSeconds) || time >= c.resumeAt));
            Resume(c => c.wait is WaitForEndOfFrame);
            DestroyPending();
            keys.Clear();
            if (nextScene != null)
            {
                LoadScene();
            }
        }

        private static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine c in coroutines.Where(ready).ToList())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                {
                    c.done = true;
                }
                if (!c.done)
                {
                    c.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static void DestroyPending()
        {
            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                if (o.destroyed)
                {
                    continue;
                }
                // Destroying a Transform is dropped here without a message; Unity refuses it and
                // logs an error.
                if (o is Transform)
                {
                    continue;
                }
                if (o is GameObject g)
                {
                    DestroyNow(g);
                }
                else if (o is Component c)
                {
                    Finish(c);
                    c.gameObject.components.Remove(c);
                }
                o.destroyed = true;
            }
        }

        private static void DestroyNow(GameObject g)
        {
            if (g.activeInHierarchy)
            {
                g.Propagate(false);
            }
            foreach (Transform t in g.transform.Tree().ToList())
            {
                foreach (Component c in t.gameObject.components.ToList())
                {
                    Finish(c);
                }
                t.gameObject.destroyed = true;
            }
            g.transform.Detach();
        }

        // OnDisable and OnDestroy for a component that goes away; its coroutines stop.
        private static void Finish(Component c)
        {
            if (c is Behaviour b)
            {
                b.Deactivate();
                if (b.awoken)
                {
                    Send(b, "OnDestroy");
                }
            }
            if (c is MonoBehaviour m)
            {
                m.StopAllCoroutines();
            }
            c.destroyed = true;
        }

        private static void LoadScene()
        {
            string name = nextScene;
            nextScene = null;
            foreach (GameObject r in roots.ToList())
            {
                DestroyNow(r);
            }
            DestroyPending();
            loading = true;
            try
            {
                scenes[name]();
            }
            finally
            {
                loading = false;
            }
            sceneName = name;
            foreach (GameObject r in roots.ToList())
            {
                if (r.activeInHierarchy)
                {
                    r.Propagate(true);
                }
            }
        }

        // Sends a script message (Awake, Start, ...), private or not, when the script has it.
        internal static void Send(Behaviour b, string message)
        {
            (Type, string) key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                }
                messages[key] = m;
            }
            if (m != null)
            {
                Guard(() => m.Invoke(b, null));
            }
        }

        // As in Unity, an exception thrown by a script is logged and the frame goes on.
        public static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.Log(e is TargetInvocationException t ? t.InnerException : e);
            }
        }
    }
}
