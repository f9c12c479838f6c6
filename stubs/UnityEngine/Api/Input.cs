// Stand-in for the Unity engine's Input: keeps state, draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        LeftShift = 304, LeftControl = 306,
        Mouse0 = 323, Mouse1, Mouse2,
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public static class Input
    {
        // A press or release shows as *Down / *Up for exactly one frame: the coming frame when made
        // between frames, the next one when made during a frame (as Unity samples input once a frame).
        sealed class Switch
        {
            public bool held;
            public int edgeFrame = -1;
            public bool Edge(bool down) => held == down && Time.frameCount == edgeFrame;
        }

        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, Switch> buttons = new Dictionary<string, Switch>();
        static readonly Dictionary<KeyCode, Switch> keys = new Dictionary<KeyCode, Switch>();

        public static Vector3 mousePosition { get; private set; }
        public static bool anyKey { get { foreach (var s in keys.Values) if (s.held) return true; foreach (var s in buttons.Values) if (s.held) return true; return false; } }

        // Stand-in setters: what the player does.
        public static void SetAxis(string axisName, float value) => axes[axisName] = Mathf.Clamp(value, -1f, 1f);
        public static void SetButton(string buttonName, bool down) => Set(buttons, buttonName, down);
        public static void SetKey(KeyCode key, bool down) => Set(keys, key, down);
        public static void SetMousePosition(Vector3 position) => mousePosition = position;
        // Stand-in: lets go of everything (a fresh start).
        public static void ResetAll() { axes.Clear(); buttons.Clear(); keys.Clear(); mousePosition = Vector3.zero; }

        static void Set<TKey>(Dictionary<TKey, Switch> map, TKey id, bool down)
        {
            if (!map.TryGetValue(id, out Switch s)) map[id] = s = new Switch();
            if (s.held == down) return;
            s.held = down; s.edgeFrame = Hosting.ScenePlayer.inFrame ? Time.frameCount + 1 : Time.frameCount;
        }

        static Switch Find<TKey>(Dictionary<TKey, Switch> map, TKey id) => map.TryGetValue(id, out Switch s) ? s : null;

        /// <summary>
        /// An axis that was never set reads 0 here, where Unity throws for an axis missing from its
        /// input settings; a set value is also returned at once, with no smoothing toward it.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        /// <summary>
        /// Snaps to -1, 0 or 1 here, while Unity's raw value for an analog axis can lie between
        /// those.
        /// </summary>
        public static float GetAxisRaw(string axisName) { float v = GetAxis(axisName); return v > 0f ? 1f : v < 0f ? -1f : 0f; }

        /// <summary>
        /// An unknown button reads false here, whereas Unity throws for a button missing from its
        /// input settings.
        /// </summary>
        public static bool GetButton(string buttonName) => Find(buttons, buttonName)?.held ?? false;
        public static bool GetButtonDown(string buttonName) => Find(buttons, buttonName)?.Edge(true) ?? false;
        public static bool GetButtonUp(string buttonName) => Find(buttons, buttonName)?.Edge(false) ?? false;

        public static bool GetKey(KeyCode key) => Find(keys, key)?.held ?? false;
        public static bool GetKeyDown(KeyCode key) => Find(keys, key)?.Edge(true) ?? false;
        public static bool GetKeyUp(KeyCode key) => Find(keys, key)?.Edge(false) ?? false;

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
    }
}
