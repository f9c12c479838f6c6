// Stand-in for the Unity engine's Animator and ParticleSystem: keeps state, draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string name;
        public int shortNameHash => Animator.StringToHash(name ?? "");
        public int fullPathHash => Animator.StringToHash("Base Layer." + (name ?? ""));
        public float normalizedTime { get; internal set; }
        /// <summary>
        /// Length is fixed at one second and loop at false here, whereas Unity reports the current
        /// clip's length and loop setting.
        /// </summary>
        public float length => 1f;
        public float speed { get; internal set; }
        public bool loop => false;
        public bool IsName(string n) => n == name || n == "Base Layer." + name;
        /// <summary>
        /// Always false here, while Unity matches the tag set on the state.
        /// </summary>
        public bool IsTag(string tag) => false;
    }

    // No state machine: a state is entered only by Play; parameters and fired triggers are kept
    // for whoever reads them.
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public readonly List<string> triggersFired = new List<string>();
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        string state = "";
        float stateStart;

        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in name) { h ^= c; h *= 16777619; }
                return (int)h;
            }
        }

        public void SetTrigger(string name) { parameters[name] = true; triggersFired.Add(name); }
        public void ResetTrigger(string name) => parameters[name] = false;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;

        public void Play(string stateName) => Play(stateName, -1, 0f);
        public void Play(string stateName, int layer) => Play(stateName, layer, 0f);
        /// <summary>
        /// The layer is ignored here, because the animator keeps a single state.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            stateStart = Time.time - normalizedTime / (speed == 0f ? 1f : speed);
        }
        /// <summary>
        /// Switches at once with no blend, unlike Unity's fade over the given duration.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration) => Play(stateName);

        // normalizedTime counts one-second loops of the state since Play, at the animator's speed.
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
            => new AnimatorStateInfo { name = state, speed = speed, normalizedTime = (Time.time - stateStart) * speed };
    }

    public class RuntimeAnimatorController : Object
    {
    }

    // A system plays from Play until Stop: nothing is simulated, so it does not run out by itself.
    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public bool isStopped => !isPlaying && !isPaused;
        public bool isEmitting => isPlaying;
        public float time { get; set; }
        // Stand-in record: how often Play and Clear were called.
        public int playCount, clearCount;

        public void Play() => Play(true);
        public void Play(bool withChildren) { isPlaying = true; isPaused = false; playCount++; if (withChildren) EachChild(p => p.Play(false)); }
        public void Stop() => Stop(true);
        /// <summary>
        /// Stops at once here, so IsAlive turns false; Unity's default Stop only ends emission and
        /// stays alive until the particles die.
        /// </summary>
        public void Stop(bool withChildren) { isPlaying = false; isPaused = false; time = 0f; if (withChildren) EachChild(p => p.Stop(false)); }
        public void Pause() => Pause(true);
        public void Pause(bool withChildren) { if (isPlaying) { isPlaying = false; isPaused = true; } if (withChildren) EachChild(p => p.Pause(false)); }
        public void Clear() => Clear(true);
        public void Clear(bool withChildren) { clearCount++; if (withChildren) EachChild(p => p.Clear(false)); }

        public bool IsAlive() => IsAlive(true);
        public bool IsAlive(bool withChildren)
        {
            if (isPlaying || isPaused) return true;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this && (p.isPlaying || p.isPaused)) return true;
            return false;
        }

        void EachChild(System.Action<ParticleSystem> a)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) a(p);
        }
    }
}
