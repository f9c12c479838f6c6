using System;
using System.Collections;
using System.Collections.Generic;

namespace BackEnd
{
    /// <summary>
    /// The key/value parameters of one request. A key added again keeps its last value.
    /// </summary>
    public class Param : IEnumerable
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Add(string key, string value) { values[key] = value; }
        public void Add(string key, int value) { values[key] = value; }
        public void Add(string key, long value) { values[key] = value; }
        public void Add(string key, float value) { values[key] = value; }
        public void Add(string key, double value) { values[key] = value; }
        public void Add(string key, bool value) { values[key] = value; }
        public void Add(string key, Param value) { values[key] = value; }
        public void Add<T>(string key, Dictionary<string, T> value) { values[key] = value; }
        public void Add<T>(string key, T[] value) { values[key] = value; }

        /// <summary>
        /// A snapshot of the values, sorted by key: maps and nested Params become SortedLists,
        /// arrays stay arrays. Later changes to this Param do not reach it.
        /// </summary>
        public SortedList GetValue()
        {
            SortedList list = new SortedList();
            foreach (KeyValuePair<string, object> pair in values)
            {
                list[pair.Key] = Snapshot(pair.Value);
            }
            return list;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return values.GetEnumerator();
        }

        private static object Snapshot(object value)
        {
            if (value is Param)
            {
                return ((Param)value).GetValue();
            }
            if (value is IDictionary)
            {
                SortedList map = new SortedList();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    map[entry.Key] = Snapshot(entry.Value);
                }
                return map;
            }
            if (value is Array)
            {
                return ((Array)value).Clone();
            }
            return value;
        }
    }
}
