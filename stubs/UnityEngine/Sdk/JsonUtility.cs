// Stand-in for UnityEngine.JsonUtility: maps JSON onto an object's serialized fields (public ones and [SerializeField] ones); .NET's JSON reader reads the text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            if (json == null)
            {
                throw new ArgumentNullException("json");
            }
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
            {
                return (T)Read(XElement.Load(reader), typeof(T));
            }
        }

        // The reader gives each JSON value as an element with a "type" attribute; an object's
        // members are child elements named by their keys (a key that is no XML name sits in an
        // "item" attribute).
        private static object Read(XElement e, Type type)
        {
            string kind = (string)e.Attribute("type") ?? "string";
            if (kind == "null")
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(string))
            {
                return e.Value;
            }
            // A top-level array or List is filled in this stub; Unity's FromJson accepts only a
            // JSON object at the top level.
            if (type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                if (kind == "array")
                {
                    foreach (XElement item in e.Elements())
                    {
                        items.Add(Read(item, itemType));
                    }
                }
                if (!type.IsArray)
                {
                    return items;
                }
                Array array = Array.CreateInstance(itemType, items.Count);
                items.CopyTo(array, 0);
                return array;
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, long.Parse(e.Value, CultureInfo.InvariantCulture));
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(e.Value, type, CultureInfo.InvariantCulture);
            }

            object target = Activator.CreateInstance(type, true);
            if (kind != "object")
            {
                return target;
            }
            Dictionary<string, XElement> members = new Dictionary<string, XElement>();
            foreach (XElement member in e.Elements())
            {
                members[(string)member.Attribute("item") ?? member.Name.LocalName] = member;
            }
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Nested field types are read whatever their attributes; Unity skips fields of
                // custom classes that lack [Serializable].
                bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), true);
                XElement value;
                if (serialized && !field.IsNotSerialized && !field.IsInitOnly && members.TryGetValue(field.Name, out value))
                {
                    field.SetValue(target, Read(value, field.FieldType));
                }
            }
            return target;
        }
    }
}
