// A stand-in for part of the Unity engine: a game object's place in the hierarchy, its children in
// sibling order, and its position and rotation (drawing is not done, so no world matrices).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        [NonSerialized] private Transform parentTransform;

        /// <summary>
        /// Unlike Unity's world position, this value is stored as it is and does not follow the
        /// parent's.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                bool was = gameObject.activeInHierarchy;
                SetParentQuietly(value);
                if (was != gameObject.activeInHierarchy)
                {
                    gameObject.Propagate(!was);
                }
            }
        }

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }

        internal void SetParentQuietly(Transform value)
        {
            Siblings().Remove(Item());
            parentTransform = value;
            gameObject.inScene = value == null;
            if (value == null)
            {
                EngineHost.roots.Add(gameObject);
            }
            else
            {
                value.children.Add(this);
            }
        }

        internal void Detach()
        {
            Siblings().Remove(Item());
            parentTransform = null;
        }

        // What the sibling list holds: the game object for a root, else the transform.
        private object Item()
        {
            return parentTransform == null ? (object)gameObject : this;
        }

        // The list that holds this transform: its parent's children, or the scene's roots.
        private IList Siblings()
        {
            return parentTransform == null ? (IList)EngineHost.roots : parentTransform.children;
        }

        public Transform root
        {
            get { return parentTransform == null ? this : parentTransform.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null)
                {
                    return null;
                }
            }
            return t;
        }

        public void SetAsFirstSibling()
        {
            MoveTo(0);
        }

        public void SetAsLastSibling()
        {
            MoveTo(Siblings().Count - 1);
        }

        private void MoveTo(int index)
        {
            IList list = Siblings();
            list.Remove(Item());
            list.Insert(index, Item());
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Quaternion r = rotation;
            // Unity composes rotations, applied in local space by default; this stub just adds the
            // angles to the Euler angles.
            r.eulerAngles += new Vector3(xAngle, yAngle, zAngle);
            rotation = r;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }

        internal IEnumerable<Transform> Tree()
        {
            return new[] { this }.Concat(children.ToList().SelectMany(c => c.Tree()));
        }
    }
}
