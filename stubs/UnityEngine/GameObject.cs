// Stand-in for the Unity engine: GameObject (components, activation, Find, messages).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool inScene;
        internal bool keepOnLoad;
        readonly Transform transformValue;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transformValue = new Transform();
            Attach(transformValue);
            if (inScene) { this.inScene = true; EngineLoop.sceneObjects.Add(this); }
        }

        public Transform transform { get { return transformValue; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is kept here; Unity accepts only layers 0 to 31 and reports an error otherwise.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted here; Unity rejects a tag that is not defined in its tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transformValue; t != null; t = t.parentValue)
                    if (!t.gameObject.activeSelfValue) return false;
                return inScene && !destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (value == activeSelfValue) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            bool now = activeInHierarchy;
            if (!was && now) Activate(transformValue);
            else if (was && !now) Deactivate(transformValue);
        }

        // Awake (once) and OnEnable for the behaviours of a tree that has become active.
        internal static void Activate(Transform t)
        {
            GameObject go = t.gameObject;
            if (!go.activeSelfValue || go.destroyed) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) mb.Wake();
            foreach (Transform child in t.children.ToArray()) Activate(child);
        }
        internal static void Deactivate(Transform t)
        {
            GameObject go = t.gameObject;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb) mb.Sleep();
            foreach (Transform child in t.children.ToArray())
                if (child.gameObject.activeSelfValue) Deactivate(child);
        }

        internal void RegisterTree()
        {
            if (!inScene) { inScene = true; EngineLoop.sceneObjects.Add(this); }
            foreach (Component c in components)
                if (c is MonoBehaviour mb) EngineLoop.Register(mb);
            foreach (Transform child in transformValue.children) child.gameObject.RegisterTree();
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in rc.types)
                    if (GetComponent(t) == null) AddComponent(t);
            Component c = Component.Create(componentType);
            Attach(c);
            if (c is MonoBehaviour mb && inScene)
            {
                EngineLoop.Register(mb);
                if (activeInHierarchy) mb.Wake();
            }
            return c;
        }

        static bool Alive(Component c) { return !c.destroyed; }

        public T GetComponent<T>() { foreach (Component c in components) if (c is T t && Alive(c)) return t; return default(T); }
        internal Component GetComponent(Type type) { foreach (Component c in components) if (type.IsInstanceOfType(c) && Alive(c)) return c; return null; }
        public T[] GetComponents<T>() { return components.Where(Alive).OfType<T>().ToArray(); }

        IEnumerable<Component> InChildren(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy && inScene) yield break;
            foreach (Component c in components.ToArray()) if (Alive(c)) yield return c;
            foreach (Transform child in transformValue.children.ToArray())
                if (includeInactive || child.gameObject.activeSelfValue)
                    foreach (Component c in child.gameObject.InChildren(includeInactive)) yield return c;
        }
        public T GetComponentInChildren<T>() { return InChildren(false).OfType<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return InChildren(includeInactive).OfType<T>().ToArray(); }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transformValue; t != null; t = t.parentValue)
                if (t.gameObject.activeInHierarchy || !inScene)
                    foreach (Component c in t.gameObject.components) if (c is T found && Alive(c)) return found;
            return default(T);
        }

        // Unity 4 shortcuts.
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        // Messages: the named method on every MonoBehaviour of the object, private ones too.
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        bool Deliver(string methodName, object value)
        {
            bool any = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || c.destroyed) continue;
                MethodInfo m = EngineLoop.FindMethod(c.GetType(), methodName, value == null ? -1 : 1);
                if (m == null) continue;
                any = true;
                EngineLoop.Call(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            return any;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (activeInHierarchy) Deactivate(transformValue);
            DestroyTree(transformValue);
            transformValue.DetachFromParent();
        }
        static void DestroyTree(Transform t)
        {
            GameObject go = t.gameObject;
            foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb) mb.Dispose();
            foreach (Transform child in t.children.ToArray()) DestroyTree(child);
            foreach (Component c in go.components) c.destroyed = true;
            go.destroyed = true;
            EngineLoop.sceneObjects.Remove(go);
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in EngineLoop.sceneObjects.ToArray())
            {
                if (go.name != first || !go.activeInHierarchy || (name[0] == '/' && go.transform.parentValue != null)) continue;
                if (slash < 0) return go;
                Transform t = go.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }
}
