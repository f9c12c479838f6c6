// Stand-in for the Unity player loop and scene loading: plays registered scenes (lists of script types) frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine.Hosting
{
    public static class ScenePlayer
    {
        sealed class Entry { public string name; public int index; public Type[] scripts; public Action setup; }

        sealed class SceneLoad : AsyncOperation
        {
            internal Entry entry; internal LoadSceneMode mode; internal bool loaded;
            protected internal override bool IsDoneNow() { return loaded; }
            /// <summary>
            /// In this stub progress is 0 until the load finishes, or 0.9 at once while activation
            /// is held back; Unity's value rises step by step while loading and stops at 0.9 only
            /// once the scene data is ready.
            /// </summary>
            protected internal override float Progress() { return allowSceneActivation ? 0f : 0.9f; }
        }

        const int ArrayLength = 32, MaxFillDepth = 3;
        static readonly List<Entry> registry = new List<Entry>();
        static readonly List<SceneLoad> pendingLoads = new List<SceneLoad>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<KeyValuePair<Object, double>> toDestroy = new List<KeyValuePair<Object, double>>();
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static readonly List<Component> deferred = new List<Component>();
        static int deferDepth;

        /// <summary>Exceptions thrown by scripts' messages, coroutines and called methods (logged, then play goes on).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>Raised by Reset, so other stand-ins can clear their static state.</summary>
        public static event Action Resetting;

        public static string ActiveSceneName { get { return SceneManager.active.name; } }
        internal static int BuildSceneCount { get { return registry.Count(e => e.index >= 0); } }

        public static void Register(string name, int buildIndex, Type[] scripts, Action setup = null)
        {
            registry.RemoveAll(e => e.name == name);
            registry.Add(new Entry { name = name, index = buildIndex, scripts = scripts ?? new Type[0], setup = setup });
        }

        internal static object Find(string name) { return registry.Find(e => e.name == name); }
        internal static object Find(int index) { return index < 0 ? null : registry.Find(e => e.index == index); }

        public static void Load(string name) { LoadNow((Entry)Find(name) ?? throw new ArgumentException("scene not registered: " + name), LoadSceneMode.Single); }
        public static void Load(int buildIndex) { LoadNow((Entry)Find(buildIndex) ?? throw new ArgumentException("no scene with build index " + buildIndex), LoadSceneMode.Single); }

        internal static AsyncOperation Queue(object entry, string what, LoadSceneMode mode)
        {
            if (entry == null)
            {
                Debug.LogError("Scene '" + what + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            var op = new SceneLoad { entry = (Entry)entry, mode = mode };
            pendingLoads.Add(op);
            return op;
        }

        // Single mode destroys the old scene's objects; then one GameObject per script, fields filled, setup, Awake/OnEnable.
        static void LoadNow(Entry e, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (var g in gameObjects.ToArray())
                    if (!g.destroyed && g.transform.parent == null && !g.persistent) DestroyNow(g);
                SceneManager.active = new Scene(e.name, e.index);
            }
            BeginDefer();
            try
            {
                // Each script gets its own new root GameObject named after its type; a Unity scene
                // instead holds the objects and hierarchy saved in the scene.
                var made = e.scripts.Select(t => new GameObject(t.Name).AddComponent(t)).ToList();
                foreach (var c in made) Fill(c, 0);
                e.setup?.Invoke();
            }
            finally { EndDefer(); }
            SceneManager.RaiseLoaded(new Scene(e.name, e.index), mode);
        }

        static bool IsGameType(Type t)
        {
            var n = t.Assembly.GetName().Name;
            return t.Assembly != typeof(Object).Assembly && n != "mscorlib" && n != "System" && !n.StartsWith("System.");
        }

        static bool Serialized(FieldInfo f)
        {
            return !f.IsInitOnly && !f.IsLiteral && (f.IsPublic && !f.IsNotSerialized || f.IsDefined(typeof(SerializeField), true));
        }

        // Fills every serialized field still null, as a scene would have it filled.
        static void Fill(object target, int depth)
        {
            for (var t = target.GetType(); t != null && IsGameType(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Serialized(f) && f.GetValue(target) == null)
                    {
                        // Unity leaves an unassigned object reference field null. This stub fills
                        // it, reusing the first live component of a game type or making new
                        // objects, so scripts can run without scene data.
                        var v = Make(f.FieldType, f.Name, depth, false);
                        if (v != null) f.SetValue(target, v);
                    }
        }

        static object Make(Type t, string name, int depth, bool fresh)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                if (!et.IsValueType && et != typeof(string) && !typeof(Object).IsAssignableFrom(et) && !SerializableClass(et)) return null;
                // Arrays and lists get 32 elements here, each reference element filled too; Unity
                // gives a serialized array or list with nothing assigned zero elements.
                var a = Array.CreateInstance(et, ArrayLength);
                if (!et.IsValueType) for (int i = 0; i < ArrayLength; i++) a.SetValue(Make(et, name + i, depth, true), i);
                return t.IsArray ? a : Activator.CreateInstance(t, a);
            }
            if (t == typeof(GameObject)) return new GameObject(name);
            if (typeof(Transform).IsAssignableFrom(t)) return new GameObject(name).transform;
            if (typeof(Component).IsAssignableFrom(t))
            {
                if (IsGameType(t) && !fresh)
                    foreach (var g in gameObjects)
                        foreach (var c in g.components)
                            if (t.IsInstanceOfType(c) && !c.destroyed) return c;
                var made = new GameObject(name).AddComponent(t);
                if (IsGameType(t) && depth < MaxFillDepth) Fill(made, depth + 1);
                return made;
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                var ct = Concrete(t);
                if (ct.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
                var o = (Object)Activator.CreateInstance(ct, true);
                o.name = name;
                return o;
            }
            if (SerializableClass(t))
            {
                var o = Activator.CreateInstance(t, true);
                if (IsGameType(t) && depth < MaxFillDepth) Fill(o, depth + 1);
                return o;
            }
            return null;
        }

        static bool SerializableClass(Type t)
        {
            return t.IsClass && !t.IsAbstract && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t)
                && (IsGameType(t) || t.Assembly == typeof(Object).Assembly) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }

        // An abstract engine type stands for its first concrete subtype (e.g. Collider for BoxCollider).
        internal static Type Concrete(Type t)
        {
            if (!t.IsAbstract) return t;
            var sub = t.Assembly.GetTypes().Where(s => !s.IsAbstract && t.IsAssignableFrom(s)).OrderBy(s => s.Name).FirstOrDefault();
            if (sub == null) throw new ArgumentException("no concrete type for " + t);
            return sub;
        }

        // Lifecycle: Awake on the first activation, OnEnable/OnDisable as the object and behaviour turn on and off.
        internal static void BeginDefer() { deferDepth++; }
        internal static void EndDefer()
        {
            if (--deferDepth > 0) return;
            var list = deferred.ToArray();
            deferred.Clear();
            foreach (var c in list) Refresh(c);
        }

        internal static void Refresh(Component c)
        {
            if (c.destroyed || c.go == null) return;
            bool active = c.go.activeInHierarchy;
            if (active && !c.awoken)
            {
                if (deferDepth > 0) { if (!deferred.Contains(c)) deferred.Add(c); return; }
                c.awoken = true;
                if (c is MonoBehaviour mb0) Send(mb0, "Awake", null);
                if (c.destroyed) return;
                active = c.go.activeInHierarchy;
            }
            bool on = active && c.awoken && (!(c is Behaviour b) || b.enabledValue);
            if (on && !c.isOn) { c.isOn = true; if (c is MonoBehaviour mb) Send(mb, "OnEnable", null); }
            else if (!on && c.isOn) { c.isOn = false; if (c is MonoBehaviour mb) Send(mb, "OnDisable", null); }
            if (!c.go.activeInHierarchy && c is MonoBehaviour owner) Coroutines.Stop(r => r.owner == owner);
        }

        internal static void RefreshTree(GameObject g)
        {
            foreach (var c in g.components.ToArray()) Refresh(c);
            foreach (var child in g.transform.children.ToArray()) RefreshTree(child.gameObject);
        }

        internal static void DestroyNow(GameObject g)
        {
            if (g.destroyed) return;
            foreach (var child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
            foreach (var c in g.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
            g.transform.SetParentRaw(null);
            g.transform.destroyed = g.destroyed = true;
            gameObjects.Remove(g);
        }

        internal static void DestroyNow(Component c)
        {
            if (c.destroyed || c is Transform) return;
            var mb = c as MonoBehaviour;
            if (c.isOn) { c.isOn = false; if (mb != null) Send(mb, "OnDisable", null); }
            if (c.awoken && mb != null) Send(mb, "OnDestroy", null);
            c.destroyed = true;
            c.go.components.Remove(c);
            if (mb != null) { behaviours.Remove(mb); Coroutines.Stop(r => r.owner == mb); }
        }

        // Messages are found by name on the script's class chain, public or not; an IEnumerator result runs as a coroutine.
        internal static MethodInfo FindMethod(Type type, string name)
        {
            var key = type.AssemblyQualifiedName + ":" + name;
            lock (methods)
            {
                if (methods.TryGetValue(key, out var m)) return m;
                for (var t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethod);
                return methods[key] = m;
            }
        }

        internal static bool Send(MonoBehaviour target, string name, object arg)
        {
            var m = FindMethod(target.GetType(), name);
            if (m == null) return false;
            try
            {
                var result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (result is IEnumerator routine) target.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (ArgumentException e) { LogException(e); }
            return true;
        }

        /// <summary>Logs as Unity logs an exception thrown by a script, and records it in Exceptions.</summary>
        public static void LogException(Exception e)
        {
            lock (Exceptions) Exceptions.Add(e);
            Debug.LogException(e);
        }

        // One frame: scene loads; Start; FixedUpdate; Update; coroutines; LateUpdate; end of frame; destroys; time.
        internal static bool inFrame;

        public static void Frame()
        {
            inFrame = true;
            foreach (var op in pendingLoads.ToArray())
                if (op.allowSceneActivation) { pendingLoads.Remove(op); LoadNow(op.entry, op.mode); op.loaded = true; }
            PollOperations();
            foreach (var b in behaviours.ToArray())
                if (b.isOn && !b.started && !b.destroyed) { b.started = true; Send(b, "Start", null); }
            // FixedUpdate runs exactly once per frame here, whatever the time step; Unity runs it
            // zero or more times per frame to keep pace with fixed time.
            Message("FixedUpdate");
            Message("Update");
            PollOperations();
            Coroutines.Run(false);
            Message("LateUpdate");
            Coroutines.Run(true);
            foreach (var d in toDestroy.ToArray())
                if (d.Value <= Time.timeD + 1e-6)
                {
                    toDestroy.Remove(d);
                    if (d.Key is GameObject g) DestroyNow(g); else DestroyNow((Component)d.Key);
                }
            inFrame = false;
            Time.frameCount++;
            Time.timeD += Time.deltaTime;
            Time.unscaledTimeD += Time.unscaledDeltaTime;
        }

        static void Message(string name)
        {
            foreach (var b in behaviours.ToArray())
                if (b.isOn && b.started && !b.destroyed) Send(b, name, null);
        }

        static void PollOperations()
        {
            AsyncOperation[] ops;
            lock (operations) ops = operations.ToArray();
            foreach (var op in ops)
            {
                bool done;
                try { done = op.IsDoneNow(); }
                catch (Exception e) { LogException(e); done = true; }
                if (!done) continue;
                lock (operations) operations.Remove(op);
                op.Complete();
            }
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        /// <summary>Runs frames for that many seconds of unscaled time (so a paused game still advances frames).</summary>
        public static void RunFor(float seconds) { Frames((int)Math.Round(seconds / Time.unscaledDeltaTime)); }

        public static bool RunUntil(Func<bool> cond, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (cond()) return true;
                Frame();
            }
            return cond();
        }

        /// <summary>The first live instance of T (on active or inactive objects).</summary>
        public static T Get<T>() where T : class
        {
            foreach (var g in gameObjects)
                foreach (var c in g.components)
                    if (c is T t && !c.destroyed) return t;
            return null;
        }

        /// <summary>The first live component whose class is named so (short or full name), on an active object if asked.</summary>
        public static Component Get(string typeName, bool activeOnly = false)
        {
            foreach (var g in gameObjects)
                foreach (var c in g.components)
                    if (!c.destroyed && (c.GetType().Name == typeName || c.GetType().FullName == typeName) && (!activeOnly || g.activeInHierarchy)) return c;
            return null;
        }

        /// <summary>The active, enabled Text components: key = "Script.field" that holds it (else the object's name), value = its text.</summary>
        public static Dictionary<string, string> ActiveTexts()
        {
            var result = new Dictionary<string, string>();
            var textType = typeof(UI.Text);
            var owners = new Dictionary<Component, string>();
            foreach (var b in behaviours)
                for (var t = b.GetType(); t != null && IsGameType(t); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var v = f.GetValue(b);
                        if (v is Component c && textType.IsInstanceOfType(c) && !owners.ContainsKey(c)) owners[c] = b.GetType().Name + "." + f.Name;
                        else if (v is Array a && textType.IsAssignableFrom(f.FieldType.GetElementType()))
                            for (int i = 0; i < a.Length; i++)
                                if (a.GetValue(i) is Component e && !owners.ContainsKey(e)) owners[e] = b.GetType().Name + "." + f.Name + "[" + i + "]";
                    }
            foreach (var g in gameObjects)
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                foreach (var c in g.components)
                {
                    if (!textType.IsInstanceOfType(c) || c is Behaviour b && !b.enabledValue) continue;
                    var key = owners.TryGetValue(c, out var k) ? k : g.name;
                    for (int n = 2; result.ContainsKey(key); n++) key = (owners.TryGetValue(c, out k) ? k : g.name) + "#" + n;
                    result[key] = ((UI.Text)c).text ?? "";
                }
            }
            return result;
        }

        /// <summary>Sends a trigger message from an object with that tag (the scene's, else a fresh one with a collider) to
        /// every script on the target, as long as the target is active; returns the other object.</summary>
        public static GameObject Trigger(GameObject target, string otherTag, string message = "OnTriggerEnter")
        {
            var other = gameObjects.Find(g => !g.destroyed && g != target && g.activeInHierarchy && g.CompareTag(otherTag));
            if (other == null)
            {
                other = new GameObject(otherTag) { tag = otherTag };
                other.transform.position = target.transform.position;
            }
            Trigger(target, other, message);
            return other;
        }

        public static void Trigger(GameObject target, GameObject other, string message = "OnTriggerEnter")
        {
            if (!target.activeInHierarchy) return;
            var collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
            foreach (var c in target.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) Send(mb, message, collider);
        }

        /// <summary>The app goes to the background (true) or comes back (false): OnApplicationPause to every active script.</summary>
        public static void ApplicationPause(bool paused)
        {
            foreach (var b in behaviours.ToArray())
                if (b.isOn && !b.destroyed) Send(b, "OnApplicationPause", paused);
        }

        /// <summary>Destroys everything at once (no messages); time back to 0, timeScale 1. The scene registry is kept.</summary>
        public static void Reset()
        {
            foreach (var g in gameObjects)
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
            }
            gameObjects.Clear();
            behaviours.Clear();
            toDestroy.Clear();
            pendingLoads.Clear();
            lock (operations) operations.Clear();
            deferred.Clear();
            deferDepth = 0;
            inFrame = false;
            Coroutines.all.Clear();
            lock (Exceptions) Exceptions.Clear();
            SceneManager.active = default(Scene);
            Time.timeD = Time.unscaledTimeD = 0;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            Application.QuitCount = 0;
            lock (Application.OpenedURLs) Application.OpenedURLs.Clear();
            Input.ResetAll();
            Resetting?.Invoke();
        }
    }
}
