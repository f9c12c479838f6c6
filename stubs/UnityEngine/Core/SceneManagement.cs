// Stand-in for Unity's AsyncOperation and UnityEngine.SceneManagement (scenes come from the ScenePlayer's registry).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.Hosting;

namespace UnityEngine
{
    // Polled by the frame loop: once IsDoneNow() turns true, isDone is set and completed fires (on a frame).
    public partial class AsyncOperation : YieldInstruction
    {
        Action<AsyncOperation> handlers;

        public AsyncOperation() { lock (ScenePlayer.operations) ScenePlayer.operations.Add(this); }

        public bool isDone { get; internal set; }
        public float progress { get { return isDone ? 1f : Progress(); } }
        /// <summary>
        /// Stored but never read in this stub, so queued loads run in the order they were asked
        /// for; Unity uses priority to order pending async operations.
        /// </summary>
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add { if (isDone) value(this); else handlers += value; }
            remove { handlers -= value; }
        }

        protected internal virtual bool IsDoneNow() { return false; }
        protected internal virtual float Progress() { return 0f; }

        internal void Complete()
        {
            isDone = true;
            var h = handlers;
            handlers = null;
            if (h == null) return;
            try { h(this); }
            catch (Exception e) { ScenePlayer.LogException(e); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public partial struct Scene
    {
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
        public string name { get; }
        public int buildIndex { get; }
        public bool isLoaded { get { return name != null; } }
        public bool IsValid() { return name != null; }
    }

    public static partial class SceneManager
    {
        internal static Scene active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        internal static void RaiseLoaded(Scene s, LoadSceneMode mode)
        {
            var h = sceneLoaded;
            if (h == null) return;
            try { h(s, mode); }
            catch (Exception e) { ScenePlayer.LogException(e); }
        }

        public static Scene GetActiveScene() { return active; }
        public static int sceneCountInBuildSettings { get { return ScenePlayer.BuildSceneCount; } }

        // The load happens at the start of the next frame, as in Unity.
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { ScenePlayer.Queue(ScenePlayer.Find(sceneName), sceneName, mode); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { ScenePlayer.Queue(ScenePlayer.Find(sceneBuildIndex), "#" + sceneBuildIndex, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return ScenePlayer.Queue(ScenePlayer.Find(sceneName), sceneName, mode); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return ScenePlayer.Queue(ScenePlayer.Find(sceneBuildIndex), "#" + sceneBuildIndex, mode); }
    }
}
