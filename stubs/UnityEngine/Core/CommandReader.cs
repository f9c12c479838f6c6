// Stand-in for a player's taps: reads typed commands and plays them on the ScenePlayer (the engine's part of the start).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine.SceneManagement;

namespace UnityEngine.Hosting
{
    public static class CommandReader
    {
        const string Help =
@"call Type.Method [args]       call a public method of a scene script (a button's method)
set Type.member value         set a field/property (an InputField's or Text's text); Type may be a static class
trigger Type tag [enter|stay|exit]   send a trigger message from an object with that tag to the first active Type
axis Name value | button Name [down|up] | key KeyCode [down|up]   input (no down/up: press, a frame, release)
wait seconds | frames n       run frames
pause true|false              the app goes to the background / comes back (OnApplicationPause)
texts | scene | load name|index | help | quit";

        /// <summary>Reads commands until EOF or "quit", printing scene loads as they happen. Returns the number of failed commands.</summary>
        public static int Run(TextReader input, TextWriter output)
        {
            UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onLoad = (s, m) => output.WriteLine("scene loaded: " + s.name);
            SceneManager.sceneLoaded += onLoad;
            int failed = 0;
            try
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    if (line == "quit") break;
                    try { Execute(line, output); }
                    catch (Exception e)
                    {
                        failed++;
                        output.WriteLine("error: " + (e is TargetInvocationException t ? t.InnerException : e).Message);
                    }
                    output.Flush();
                }
            }
            finally { SceneManager.sceneLoaded -= onLoad; }
            return failed;
        }

        /// <summary>Runs one command line.</summary>
        public static void Execute(string line, TextWriter output)
        {
            var args = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
            string cmd = args[0];
            args.RemoveAt(0);
            string Arg(int i) { if (i >= args.Count) throw new ArgumentException("missing argument; try help"); return args[i]; }
            switch (cmd)
            {
                case "call": Call(Arg(0), args.Skip(1).ToArray(), output); break;
                case "set": Set(Arg(0), string.Join(" ", args.Skip(1)), output); break;
                case "trigger":
                    var target = ScenePlayer.Get(Arg(0), true) ?? Script(Arg(0));
                    var kind = args.Count > 2 ? args[2] : "enter";
                    output.WriteLine((target.gameObject.activeInHierarchy ? "triggered " : "not active: ") + target.GetType().Name);
                    ScenePlayer.Trigger(target.gameObject, Arg(1), "OnTrigger" + char.ToUpper(kind[0]) + kind.Substring(1).ToLower());
                    break;
                case "axis": Input.SetAxis(Arg(0), float.Parse(Arg(1), CultureInfo.InvariantCulture)); break;
                case "button": Press(down => Input.SetButton(Arg(0), down), args.Count > 1 ? args[1] : null); break;
                case "key":
                    var key = (KeyCode)Enum.Parse(typeof(KeyCode), Arg(0), true);
                    Press(down => Input.SetKey(key, down), args.Count > 1 ? args[1] : null);
                    break;
                case "pause": ScenePlayer.ApplicationPause(bool.Parse(Arg(0))); break;
                case "wait": ScenePlayer.RunFor(float.Parse(Arg(0), CultureInfo.InvariantCulture)); break;
                case "frames": ScenePlayer.Frames(int.Parse(Arg(0))); break;
                case "texts":
                    foreach (var t in ScenePlayer.ActiveTexts()) output.WriteLine(t.Key + ": " + t.Value);
                    break;
                case "scene":
                    var s = SceneManager.GetActiveScene();
                    output.WriteLine("scene: " + s.name + " (" + s.buildIndex + "), time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
                    break;
                case "load":
                    if (int.TryParse(Arg(0), out int index)) ScenePlayer.Load(index); else ScenePlayer.Load(string.Join(" ", args));
                    break;
                case "help": output.WriteLine(Help); break;
                default: throw new ArgumentException("unknown command '" + cmd + "'; try help");
            }
        }

        static void Press(Action<bool> set, string how)
        {
            if (how == "down" || how == "up") { set(how == "down"); return; }
            set(true);
            ScenePlayer.Frame();
            set(false);
        }

        static Component Script(string typeName)
        {
            return ScenePlayer.Get(typeName) ?? throw new ArgumentException("no " + typeName + " in the scene");
        }

        static void Split(string target, out string type, out string member)
        {
            int dot = target.LastIndexOf('.');
            if (dot <= 0) throw new ArgumentException("expected Type.member");
            type = target.Substring(0, dot);
            member = target.Substring(dot + 1);
        }

        static void Call(string target, string[] args, TextWriter output)
        {
            Split(target, out var type, out var name);
            var script = Script(type);
            var m = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length)
                ?? throw new ArgumentException("no public " + name + " with " + args.Length + " argument(s) on " + type);
            var ps = m.GetParameters();
            object result;
            try { result = m.Invoke(script, ps.Select((p, i) => Convert(args[i], p.ParameterType)).ToArray()); }
            catch (TargetInvocationException e) { ScenePlayer.LogException(e.InnerException); output.WriteLine("called " + target + " (threw)"); return; }
            if (result is System.Collections.IEnumerator routine) ((MonoBehaviour)script).StartCoroutine(routine);
            output.WriteLine("called " + target + (m.ReturnType == typeof(void) ? "" : " = " + result));
        }

        static void Set(string target, string value, TextWriter output)
        {
            Split(target, out var typeName, out var name);
            object owner = ScenePlayer.Get(typeName);
            var type = owner != null ? owner.GetType() : FindType(typeName) ?? throw new ArgumentException("no " + typeName + " in the scene");
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | (owner != null ? BindingFlags.Instance : BindingFlags.Static);
            var field = type.GetField(name, flags);
            var prop = field == null ? type.GetProperty(name, flags) : null;
            if (field == null && prop == null) throw new ArgumentException("no member " + name + " on " + typeName);
            var memberType = field != null ? field.FieldType : prop.PropertyType;
            var current = field != null ? field.GetValue(owner) : prop.GetValue(owner, null);
            if (current is UI.InputField input) input.text = value;
            else if (current is UI.Text text) text.text = value;
            else if (field != null) field.SetValue(owner, Convert(value, memberType));
            else prop.SetValue(owner, Convert(value, memberType), null);
            output.WriteLine("set " + target + " = " + value);
        }

        static Type FindType(string name)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var t = types.FirstOrDefault(x => x.FullName == name) ?? types.FirstOrDefault(x => x.Name == name && x.Namespace == "UnityEngine");
                if (t != null) return t;
            }
            return null;
        }

        /// <summary>Converts a typed word to a parameter's type (numbers, bool, enums, strings, types with an implicit
        /// conversion from those, and scene objects by script type name).</summary>
        public static object Convert(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (s == "null" && !t.IsValueType) return null;
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t.IsPrimitive || t == typeof(decimal)) return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
            if (typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject))
            {
                var c = Script(s);
                return t == typeof(GameObject) ? (object)c.gameObject : c;
            }
            foreach (var from in new[] { typeof(int), typeof(float), typeof(bool), typeof(string), typeof(long), typeof(double) })
            {
                var op = t.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == t && m.GetParameters()[0].ParameterType == from);
                if (op == null) continue;
                try { return op.Invoke(null, new[] { Convert(s, from) }); } catch (FormatException) { }
            }
            throw new ArgumentException("cannot convert '" + s + "' to " + t.Name);
        }
    }
}
