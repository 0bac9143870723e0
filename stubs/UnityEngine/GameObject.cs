// A stand-in for part of the Unity engine: a game object, its components and its activity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active;
        // Set on a root that lies in the loaded scene; a prefab's root has it false.
        internal bool inScene;

        public Transform transform { get; }

        public GameObject(string name, params Type[] types) : this(name, true, types.Contains(typeof(RectTransform)))
        {
            EngineHost.roots.Add(this);
            inScene = true;
            foreach (Type t in types.Where(t => t != typeof(RectTransform)))
            {
                AddComponent(t);
            }
        }

        internal GameObject(string name, bool active, bool rect)
        {
            this.name = name;
            this.active = active;
            transform = rect ? new RectTransform() : new Transform();
            transform.go = this;
            components.Add(transform);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return active && !destroyed && (parent == null ? inScene && !EngineHost.loading : parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy)
            {
                Propagate(!was);
            }
        }

        // Awake and OnEnable, or OnDisable, down the part of the tree whose activity changed.
        internal void Propagate(bool on)
        {
            foreach (Behaviour b in components.OfType<Behaviour>().ToList())
            {
                if (on)
                {
                    b.Activate();
                }
                else
                {
                    b.Deactivate();
                }
            }
            foreach (Transform child in transform.children.ToList())
            {
                if (child.gameObject.active)
                {
                    child.gameObject.Propagate(on);
                }
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is Behaviour b && activeInHierarchy)
            {
                b.Activate();
            }
            return c;
        }

        /// <summary>
        /// Unlike Unity, where a name with '/' is followed as a path through the hierarchy, this
        /// stub only compares each object's whole name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return EngineHost.roots.SelectMany(r => r.transform.Tree()).Select(t => t.gameObject)
                .FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }
}
