// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform, SerializeField, WaitForSeconds and Coroutine.
// The scene file is not here: objects that scripts look up are made blank the first time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.IsGone, bn = b is null || b.IsGone;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);

        internal virtual bool IsGone => destroyed;

        public static void Destroy(Object obj) => EngineLoop.DestroyLater(obj);

        /// <summary>
        /// Only a GameObject can be copied here, and the rotation is ignored; Unity also clones a
        /// component's object and applies the rotation.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var go = (GameObject)original;
            var copy = go.Copy(null);
            copy.name = go.name + "(Clone)";
            copy.transform.localPosition = position;
            copy.Wake();
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal string objName = "";
        internal bool inScene, active = true;
        Transform tr;

        internal GameObject(string name, Transform parent, bool inScene)
        {
            objName = name;
            this.inScene = inScene;
            tr = new RectTransform { go = this };
            components.Add(tr);
            if (parent != null) { tr.parentTr = parent; parent.children.Add(tr); }
            else if (inScene) EngineLoop.roots.Add(this);
            EngineLoop.Index(this, true);
        }

        public string name
        {
            get => objName;
            set { EngineLoop.Index(this, false); objName = value; EngineLoop.Index(this, true); }
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => active = value;

        internal bool ActiveInHierarchy => active && (tr.parentTr == null || tr.parentTr.go.ActiveInHierarchy);
        internal string Path => tr.parentTr == null ? objName : tr.parentTr.go.Path + "/" + objName;

        public T GetComponent<T>()
        {
            // A missing component is made and added here, so this never returns null; Unity
            // returns null when the object has no such component.
            var c = FindComponent(typeof(T));
            if (c == null)
            {
                c = (Component)Activator.CreateInstance(typeof(T), true);
                c.go = this;
                components.Add(c);
                if (inScene && c is MonoBehaviour mb) EngineLoop.Added(mb, true);
            }
            return (T)(object)c;
        }

        internal Component FindComponent(Type t) => components.FirstOrDefault(c => t.IsInstanceOfType(c));

        // As Unity's SendMessage: the method of that name is called on each of the object's scripts that has it.
        internal void SendMessage(string method, params object[] args)
        {
            foreach (var c in components.ToArray())
                c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
        }

        // Path "A/B/C" or "name": an existing object whose path ends with those names, an active
        // one first; else it is made, below the longest part of the path that exists.
        public static GameObject Find(string path)
        {
            // Unity's GameObject.Find returns null when nothing matches and skips inactive
            // objects; here an inactive match is still used, and a miss makes new objects.
            var names = path.Split('/');
            for (int n = names.Length; n > 0; n--)
            {
                var found = EngineLoop.Named(names[n - 1]).Where(g => EndsWith(g, names, n)).ToList();
                if (found.Count == 0) continue;
                var t = (found.FirstOrDefault(g => g.ActiveInHierarchy) ?? found[0]).transform;
                for (int i = n; i < names.Length; i++) t = new GameObject(names[i], t, true).transform;
                return t.go;
            }
            Transform p = null;
            foreach (var s in names) p = new GameObject(s, p, true).transform;
            return p.go;
        }

        static bool EndsWith(GameObject g, string[] names, int n)
        {
            for (int i = n - 1; i >= 0; i--, g = g.tr.parentTr?.go)
                if (g is null || g.objName != names[i]) return false;
            return true;
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(objName, parent, true) { active = active };
            copy.tr.localPosition = tr.localPosition;
            copy.tr.localScale = tr.localScale;
            ((RectTransform)copy.tr).sizeDelta = ((RectTransform)tr).sizeDelta;
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                var cc = c.Clone();
                cc.go = copy;
                copy.components.Add(cc);
            }
            foreach (var child in tr.children.ToList()) child.go.Copy(copy.tr);
            return copy;
        }

        // The copy's behaviours join the frame loop (Awake now, Start before their first Update).
        internal void Wake()
        {
            foreach (var mb in components.OfType<MonoBehaviour>().ToList()) EngineLoop.Added(mb);
            foreach (var child in tr.children.ToList()) child.go.Wake();
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        internal override bool IsGone => destroyed || go.destroyed;

        internal Component Clone()
        {
            var c = (Component)MemberwiseClone();
            if (c is MonoBehaviour mb) mb.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag here; Unity calls OnEnable or OnDisable on a script when this changes.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            EngineLoop.Resume(co);
            return co;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal double wake;
        internal WWW www;
        internal int lastFrame;
    }

    public sealed class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTr;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos, scale = new Vector3(1, 1, 1);

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Vector3 localScale { get => scale; set => scale = value; }

        Vector3 LossyScale => parentTr == null ? scale : Vector3.Scale(parentTr.LossyScale, scale);

        // World position: parent positions and scales applied, rotation ignored.
        public Vector3 position
        {
            get => parentTr == null ? localPos : Vector3.Add(parentTr.position, Vector3.Scale(parentTr.LossyScale, localPos));
            set
            {
                if (parentTr == null) { localPos = value; return; }
                Vector3 d = Vector3.Sub(value, parentTr.position), s = parentTr.LossyScale;
                localPos = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        public Transform parent => parentTr;

        // As Unity's SetParent(p): the world position stays.
        public void SetParent(Transform p)
        {
            var world = position;
            if (parentTr != null) parentTr.children.Remove(this); else EngineLoop.roots.Remove(go);
            parentTr = p;
            if (p != null) p.children.Add(this); else if (go.inScene) EngineLoop.roots.Add(go);
            position = world;
        }

        // Path "A/B" below this transform; made blank the first time it is asked for.
        public Transform Find(string path)
        {
            // Unity's Transform.Find returns null for a missing child; here each missing name
            // along the path is made as a new child.
            var t = this;
            foreach (var n in path.Split('/'))
                t = t.children.FirstOrDefault(c => c.go.objName == n) ?? new GameObject(n, t, go.inScene).transform;
            return t;
        }

        public Transform FindChild(string path) => Find(path);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
        public Vector2 sizeDelta { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
