// Stand-in for the third-party MiniJSON file (MiniJSON.Json): JSON from and to Dictionary<string,object>, List<object>, string, long, double, bool and null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>Objects as Dictionary&lt;string,object&gt;, arrays as List&lt;object&gt;, integers as long, other numbers as double; null for invalid JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using var doc = JsonDocument.Parse(json);
                return Read(doc.RootElement);
            }
            catch (JsonException) { return null; }
        }

        static object Read(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var d = new Dictionary<string, object>();
                    foreach (var p in e.EnumerateObject()) d[p.Name] = Read(p.Value);
                    return d;
                case JsonValueKind.Array:
                    var l = new List<object>();
                    foreach (var x in e.EnumerateArray()) l.Add(Read(x));
                    return l;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out var n) ? (object)n : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        /// <summary>Dictionaries as objects, other enumerables as arrays, enums as numbers, anything else as its string.</summary>
        public static string Serialize(object obj)
        {
            var s = new MemoryStream();
            using (var w = new Utf8JsonWriter(s, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping })) Write(w, obj);
            return Encoding.UTF8.GetString(s.ToArray());
        }

        static void Write(Utf8JsonWriter w, object o)
        {
            switch (o)
            {
                case null: w.WriteNullValue(); break;
                case string s: w.WriteStringValue(s); break;
                case char c: w.WriteStringValue(c.ToString()); break;
                case bool b: w.WriteBooleanValue(b); break;
                // Enums are written as numbers here; MiniJSON writes an enum, like any type it
                // does not list, as its ToString text.
                case Enum e: w.WriteNumberValue(Convert.ToInt64(e)); break;
                case double d: w.WriteNumberValue(d); break;
                case float f: w.WriteNumberValue(f); break;
                case decimal m: w.WriteNumberValue(m); break;
                case ulong u: w.WriteNumberValue(u); break;
                case sbyte or byte or short or ushort or int or uint or long: w.WriteNumberValue(Convert.ToInt64(o)); break;
                case IDictionary d:
                    w.WriteStartObject();
                    foreach (DictionaryEntry p in d) { w.WritePropertyName(p.Key.ToString()); Write(w, p.Value); }
                    w.WriteEndObject();
                    break;
                // Any IEnumerable becomes an array here; MiniJSON makes arrays only of IList
                // values, so a set, say, comes out there as its ToString text.
                case IEnumerable l:
                    w.WriteStartArray();
                    foreach (var x in l) Write(w, x);
                    w.WriteEndArray();
                    break;
                default: w.WriteStringValue(o.ToString()); break;
            }
        }
    }
}
