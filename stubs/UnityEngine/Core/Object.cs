// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour). Not the engine: it keeps state and lets the game's code run.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Hosting;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public partial class Object
    {
        static int nextId;
        readonly int instanceId = ++nextId;
        string objectName;
        internal bool destroyed;

        public string name
        {
            get { var c = this as Component; return c != null && c.go != null ? c.go.objectName : objectName; }
            set { var c = this as Component; if (c != null && c.go != null) c.go.objectName = value; else objectName = value; }
        }

        public int GetInstanceID() { return instanceId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return instanceId; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        // Destroy waits for the end of the frame (or t more seconds of scaled time), as in Unity.
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject || obj is Component) ScenePlayer.toDestroy.Add(new KeyValuePair<Object, double>(obj, Time.timeD + t));
            else obj.destroyed = true;
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject g) ScenePlayer.DestroyNow(g);
            else if (obj is Component c) ScenePlayer.DestroyNow(c);
            else obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target is Component c ? c.gameObject : target as GameObject;
            // Unity honours DontDestroyOnLoad only on root objects and warns otherwise; this stub
            // instead marks the root of whatever hierarchy the object is in.
            if (go != null) go.transform.root.gameObject.persistent = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { var all = FindObjectsOfType(type); return all.Length > 0 ? all[0] : null; }
        public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }

        // Objects of active GameObjects only; the array's element type is the type asked for, as in Unity.
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in ScenePlayer.gameObjects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            }
            var result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false, default(Vector3), default(Quaternion)); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent, false, default(Vector3), default(Quaternion)); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, null, true, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Clone(original, parent, true, position, rotation); }
        public static Object Instantiate(Object original) { return Clone(original, null, false, default(Vector3), default(Quaternion)); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, null, true, position, rotation); }

        // A copy of the GameObject with its children and its components' field values (references into the copied
        // hierarchy point at the copies); Awake and OnEnable run once the whole copy exists.
        static Object Clone(Object original, Transform parent, bool place, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original is Component oc ? oc.gameObject : original as GameObject;
            if (srcGo == null)
            {
                // A non-GameObject original gets a shallow memberwise copy, so its reference
                // fields still point at the same objects as the original's, unlike Unity's
                // serialized copy.
                var copy = (Object)original.MemberwiseClone();
                copy.objectName = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone;
            ScenePlayer.BeginDefer();
            try
            {
                clone = CloneTree(srcGo, parent, map);
                clone.name = srcGo.name + "(Clone)";
                if (place) { clone.transform.position = position; clone.transform.rotation = rotation; }
                foreach (var pair in map)
                    if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
            }
            finally { ScenePlayer.EndDefer(); }
            ScenePlayer.RefreshTree(clone);
            return original is GameObject ? clone : map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            go.activeSelfValue = src.activeSelfValue;
            map[src] = go;
            map[src.transform] = go.transform;
            var st = src.transform;
            go.transform.SetParent(parent, false);
            go.transform.localPosition = st.localPosition;
            go.transform.localRotation = st.localRotation;
            go.transform.localScale = st.localScale;
            if (st is RectTransform sr) { var dr = (RectTransform)go.transform; dr.sizeDelta = sr.sizeDelta; dr.anchorMin = sr.anchorMin; dr.anchorMax = sr.anchorMax; dr.pivot = sr.pivot; }
            foreach (var c in src.components.ToArray())
            {
                if (c is Transform) continue;
                var nc = go.AddComponentRaw(c.GetType());
                if (c is Behaviour b) ((Behaviour)nc).enabledValue = b.enabledValue;
                map[c] = nc;
            }
            foreach (var child in st.children.ToArray()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            // Unlike Unity, which copies only serialized fields, every writable instance field of
            // the script's own classes is copied, private and non-serialized ones too; readonly
            // fields keep the values the new component's constructor gave them.
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    var v = f.GetValue(src);
                    // Only arrays get a new copy with references remapped; a List or other
                    // collection object is shared between original and clone, where Unity would
                    // serialize a separate list.
                    if (v is Array a)
                    {
                        var na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++) if (na.GetValue(i) is Object e && map.TryGetValue(e, out var me)) na.SetValue(me, i);
                        v = na;
                    }
                    else if (v is Object o && map.TryGetValue(o, out var m)) v = m;
                    f.SetValue(dst, v);
                }
        }
    }

    public partial class Component : Object
    {
        internal GameObject go;
        internal bool awoken, isOn;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string tag) { return go.CompareTag(tag); }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public Component[] GetComponents(Type type) { return go.GetComponents(type); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { go.SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
    }

    public partial class Behaviour : Component
    {
        internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set { if (enabledValue == value) return; enabledValue = value; ScenePlayer.Refresh(this); }
        }

        public bool isActiveAndEnabled { get { return enabledValue && go != null && go.activeInHierarchy; } }
    }

    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true, persistent;
        readonly Transform transformValue;
        string tagValue = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            ScenePlayer.gameObjects.Add(this);
            // Every GameObject's transform is a RectTransform here, where Unity gives a plain
            // Transform to objects that are not UI.
            transformValue = (Transform)AddComponentRaw(typeof(RectTransform));
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform { get { return transformValue; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy { get { return activeSelfValue && !destroyed && (transformValue.parent == null || transformValue.parent.gameObject.activeInHierarchy); } }
        public string tag { get { return tagValue; } set { tagValue = value; } }
        public int layer { get; set; }
        public bool CompareTag(string tag) { return tagValue == tag; }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            ScenePlayer.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            var c = AddComponentRaw(componentType);
            ScenePlayer.Refresh(c);
            return c;
        }

        // Adds without lifecycle messages (used by clones and the constructor); required components come first.
        internal Component AddComponentRaw(Type type)
        {
            type = ScenePlayer.Concrete(type);
            if (typeof(Transform).IsAssignableFrom(type) && transformValue != null) return transformValue;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb) ScenePlayer.behaviours.Add(mb);
            return c;
        }

        public T GetComponent<T>() { return GetComponent(typeof(T)) is T t ? t : default(T); }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (c.GetType().Name == type || c.GetType().FullName == type) return c;
            return null;
        }
        public T[] GetComponents<T>() { return Collect<T>(false, true, false).ToArray(); }
        public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { var l = Collect<T>(includeInactive, false, true); return l.Count > 0 ? l[0] : default(T); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(includeInactive, false, false).ToArray(); }
        public T GetComponentInParent<T>()
        {
            for (var t = transformValue; t != null; t = t.parent)
                if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() is T c && c != null) return c;
            return default(T);
        }

        List<T> Collect<T>(bool includeInactive, bool selfOnly, bool first)
        {
            var list = new List<T>();
            CollectInto(this, list, includeInactive, selfOnly, first);
            return list;
        }

        static void CollectInto<T>(GameObject g, List<T> list, bool includeInactive, bool selfOnly, bool first)
        {
            if (!selfOnly && !includeInactive && !g.activeInHierarchy) return;
            foreach (var c in g.components) if (c is T t) { list.Add(t); if (first) return; }
            if (selfOnly) return;
            foreach (var child in g.transformValue.children) { CollectInto(child.gameObject, list, includeInactive, false, first); if (first && list.Count > 0) return; }
        }

        public static GameObject Find(string name)
        {
            foreach (var g in ScenePlayer.gameObjects)
                if (!g.destroyed && g.activeInHierarchy && (g.name == name || name.Contains("/") && PathOf(g.transformValue).EndsWith(name.TrimStart('/')))) return g;
            return null;
        }

        static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { var all = FindGameObjectsWithTag(tag); return all.Length > 0 ? all[0] : null; }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined just yields an empty array here; Unity throws for a tag
            // missing from its tag list.
            return ScenePlayer.gameObjects.FindAll(g => !g.destroyed && g.activeInHierarchy && g.tagValue == tag).ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && ScenePlayer.Send(mb, methodName, value)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}
