// Stand-in for Unity's PlayerPrefs: kept in PlayerPrefs.json in the working folder (Unity keeps them on the device).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static partial class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, object> values;
        static string FilePath { get { return Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(FilePath)) Read(File.ReadAllText(FilePath));
                }
                return values;
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (gate) return Values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        }

        static void Set(string key, object value)
        {
            // Every change writes the whole file straight away in this stub, whereas Unity keeps
            // changes in memory and writes them to disk on Save or when the application quits.
            lock (gate) { Values[key] = value; Save(); }
        }

        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static bool HasKey(string key) { lock (gate) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (gate) { Values.Remove(key); Save(); } }
        public static void DeleteAll() { lock (gate) { Values.Clear(); Save(); } }

        // {"int": {...}, "float": {...}, "string": {...}}
        public static void Save()
        {
            lock (gate)
            {
                var sb = new StringBuilder("{");
                foreach (var kind in new[] { "int", "float", "string" })
                {
                    sb.Append(kind == "int" ? "\n  " : ",\n  ").Append(Quote(kind)).Append(": {");
                    bool first = true;
                    foreach (var p in Values)
                    {
                        if (Kind(p.Value) != kind) continue;
                        sb.Append(first ? "" : ", ").Append(Quote(p.Key)).Append(": ");
                        sb.Append(p.Value is string s ? Quote(s) : Convert.ToString(p.Value, CultureInfo.InvariantCulture));
                        first = false;
                    }
                    sb.Append("}");
                }
                File.WriteAllText(FilePath, sb.Append("\n}\n").ToString());
            }
        }

        static string Kind(object v) { return v is int ? "int" : v is float ? "float" : "string"; }

        static string Quote(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (var ch in s)
            {
                if (ch == '"' || ch == '\\') sb.Append('\\').Append(ch);
                else if (ch < ' ') sb.Append("\\u").Append(((int)ch).ToString("x4"));
                else sb.Append(ch);
            }
            return sb.Append('"').ToString();
        }

        // Reads the file Save writes.
        static void Read(string json)
        {
            int i = 0;
            Expect(json, ref i, '{');
            while (Peek(json, ref i) == '"')
            {
                var kind = ReadString(json, ref i);
                Expect(json, ref i, ':');
                Expect(json, ref i, '{');
                while (Peek(json, ref i) == '"')
                {
                    var key = ReadString(json, ref i);
                    Expect(json, ref i, ':');
                    if (Peek(json, ref i) == '"') values[key] = ReadString(json, ref i);
                    else
                    {
                        int start = i;
                        while (i < json.Length && "+-.0123456789eE".IndexOf(json[i]) >= 0) i++;
                        var num = json.Substring(start, i - start);
                        if (kind == "int") values[key] = int.Parse(num, CultureInfo.InvariantCulture);
                        else values[key] = float.Parse(num, CultureInfo.InvariantCulture);
                    }
                    if (Peek(json, ref i) == ',') i++;
                }
                Expect(json, ref i, '}');
                if (Peek(json, ref i) == ',') i++;
            }
        }

        static char Peek(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            return i < s.Length ? s[i] : '\0';
        }

        static void Expect(string s, ref int i, char c)
        {
            if (Peek(s, ref i) != c) throw new FormatException("PlayerPrefs.json: expected '" + c + "' at " + i);
            i++;
        }

        static string ReadString(string s, ref int i)
        {
            Expect(s, ref i, '"');
            var sb = new StringBuilder();
            while (s[i] != '"')
            {
                if (s[i] == '\\')
                {
                    i++;
                    if (s[i] == 'u') { sb.Append((char)Convert.ToInt32(s.Substring(i + 1, 4), 16)); i += 4; }
                    else sb.Append(s[i] == 'n' ? '\n' : s[i]);
                }
                else sb.Append(s[i]);
                i++;
            }
            i++;
            return sb.ToString();
        }
    }
}
