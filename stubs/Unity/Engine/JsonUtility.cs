// Stand-in for the Unity editor (UnityEngine part): JsonUtility over System.Text.Json nodes.
// Serialized as Unity does: public fields and [SerializeField] fields (not static, const, readonly or
// [NonSerialized]) of [Serializable] classes and structs, base class fields first; int/float/bool/string and
// the other primitives, enums as ints, arrays and List<T>, nested [Serializable] types (a null one is written
// with its defaults), Vector2/3/4 and Color through their fields, Gradient through its key fields.
// Floats keep a ".0" when whole, like Unity's output. Fields of other types are left out; nesting stops at depth 10.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine {
    public static class JsonUtility {
        const int MAX_DEPTH = 10;

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) {
            if (obj == null) return "";
            var node = write_object(obj, 0) ?? new JsonObject();
            return node.ToJsonString(new JsonSerializerOptions { WriteIndented = prettyPrint, IndentSize = 4 });
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type) {
            if (string.IsNullOrWhiteSpace(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException($"Cannot deserialize JSON to new instances of type '{type.Name}.'");
            return read_object(parse(json), type, Activator.CreateInstance(type, true), 0);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite) {
            if (objectToOverwrite == null) throw new ArgumentNullException(nameof(objectToOverwrite));
            if (objectToOverwrite.GetType().IsValueType) throw new ArgumentException("FromJsonOverwrite needs an object of a class type");
            if (!string.IsNullOrWhiteSpace(json)) read_object(parse(json), objectToOverwrite.GetType(), objectToOverwrite, 0);
        }

        static JsonObject parse(string json) {
            try {
                return JsonNode.Parse(json) as JsonObject ?? throw new ArgumentException("JSON must represent an object type.");
            } catch (JsonException e) {
                throw new ArgumentException("JSON parse error: " + e.Message);
            }
        }

        static List<FieldInfo> fields(Type type) {
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType) chain.Insert(0, t);
            var list = new List<FieldInfo>();
            foreach (var t in chain)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && supported(f.FieldType))
                        list.Add(f);
            return list;
        }

        static Type element_type(Type t) =>
            t.IsArray && t.GetArrayRank() == 1 ? t.GetElementType()
            : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        /// <summary>
        /// Any type deriving from UnityEngine.Object fails this test, so fields holding object
        /// references are left out of the JSON entirely; Unity's JsonUtility instead writes such a
        /// field as an object carrying the referenced object's instanceID.
        /// </summary>
        static bool supported(Type t) {
            var e = element_type(t);
            if (e != null) t = e;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || (!typeof(Object).IsAssignableFrom(t) && element_type(t) == null
                && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsGenericTypeDefinition && (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null));
        }

        static JsonObject write_object(object obj, int depth) {
            if (depth > MAX_DEPTH) return null;
            var o = new JsonObject();
            foreach (var f in fields(obj.GetType())) {
                var n = write_value(f.FieldType, f.GetValue(obj), depth + 1);
                if (n != null) o[f.Name] = n;
            }
            return o;
        }

        static JsonNode write_value(Type t, object v, int depth) {
            if (t == typeof(string)) return JsonValue.Create((string)v ?? "");
            if (t == typeof(bool)) return JsonValue.Create((bool)v);
            if (t == typeof(float) || t == typeof(double)) {
                double d = Convert.ToDouble(v);
                string s = t == typeof(float) ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : d.ToString("R", CultureInfo.InvariantCulture);
                if (!double.IsFinite(d)) return JsonValue.Create(s);
                if (!s.Contains('.') && !s.Contains('E')) s += ".0";
                return JsonValue.Create(JsonDocument.Parse(s).RootElement.Clone());
            }
            if (t.IsEnum) return JsonValue.Create(Convert.ToInt64(v));
            if (t.IsPrimitive) return JsonValue.Create(t == typeof(char) ? (char)v : Convert.ToDecimal(v));
            var e = element_type(t);
            if (e != null) {
                var a = new JsonArray();
                if (v != null)
                    foreach (var item in (IEnumerable)v) a.Add(write_value(e, item, depth));
                return a;
            }
            return write_object(v ?? Activator.CreateInstance(t, true), depth);
        }

        static object read_object(JsonObject o, Type type, object target, int depth) {
            if (depth > MAX_DEPTH) return target;
            foreach (var f in fields(type))
                if (o.TryGetPropertyValue(f.Name, out var n) && n != null)
                    f.SetValue(target, read_value(f.FieldType, n, f.GetValue(target), depth + 1));
            return target;
        }

        static object read_value(Type t, JsonNode n, object current, int depth) {
            try {
                if (t == typeof(string)) return n.GetValueKind() == JsonValueKind.String ? n.GetValue<string>() : current;
                if (t == typeof(bool)) return n.GetValueKind() is JsonValueKind.True or JsonValueKind.False ? n.GetValue<bool>() : current;
                if (t.IsPrimitive || t.IsEnum) {
                    double d = n.GetValueKind() == JsonValueKind.String
                        ? double.Parse(n.GetValue<string>(), CultureInfo.InvariantCulture)
                        : n.GetValue<double>();
                    if (t == typeof(float)) return (float)d;
                    if (t == typeof(double)) return d;
                    return t.IsEnum ? Enum.ToObject(t, (long)d) : Convert.ChangeType((long)d, t, CultureInfo.InvariantCulture);
                }
            } catch (Exception e) when (e is FormatException or InvalidOperationException or OverflowException) {
                return current;
            }
            var et = element_type(t);
            if (et != null) {
                if (n is not JsonArray a) return current;
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                foreach (var item in a)
                    list.Add(item == null ? default_of(et) : read_value(et, item, default_of(et), depth));
                if (!t.IsArray) return list;
                var arr = Array.CreateInstance(et, list.Count);
                list.CopyTo(arr, 0);
                return arr;
            }
            if (n is not JsonObject o) return current;
            return read_object(o, t, current ?? Activator.CreateInstance(t, true), depth);
        }

        static object default_of(Type t) => t == typeof(string) ? "" : Activator.CreateInstance(t, true);
    }
}
