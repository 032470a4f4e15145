// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, behaviours, coroutines, time, JsonUtility, attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static T Instantiate<T>(T original) where T : Object => EngineLoop.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => EngineLoop.Clone(original, parent);
        public static void Destroy(Object obj) => EngineLoop.Destroy(obj);
        internal Object Copy() => (Object)MemberwiseClone();

        // A destroyed object compares equal to null, as the engine's objects do.
        public static bool operator ==(Object a, Object b) =>
            a is null ? b is null || b.destroyed : b is null ? a.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object other) => other is null ? destroyed : ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly string name;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; internal set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { go = this };
            components.Add(transform);
            EngineLoop.objects.Add(this);
        }

        public Transform transform { get; }

        internal bool activeInHierarchy =>
            !destroyed && activeSelf && (transform._parent is null || transform._parent.go.activeInHierarchy);

        // Awake (and OnEnable when enabled) run now if the object is active, else at its activation.
        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T), true);
            c.go = this;
            components.Add(c);
            if (c is Behaviour b) { EngineLoop.behaviours.Add(b); b.Sync(); }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            EngineLoop.Sync(this);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledSelf = true, awoken, on, started;

        public bool enabled { get => enabledSelf; set { enabledSelf = value; Sync(); } }

        // True once OnEnable has run, until OnDisable.
        public bool isActiveAndEnabled => on;

        // Brings the lifecycle in line with the object's state: Awake once, then OnEnable/OnDisable.
        internal void Sync()
        {
            bool active = go.activeInHierarchy;
            if (!active) EngineLoop.StopCoroutines(this);
            if (destroyed) return;
            if (active && !awoken) { awoken = true; EngineLoop.Call(this, "Awake"); active = go.activeInHierarchy; }
            bool want = active && enabledSelf && !destroyed;
            if (want == on) return;
            on = want;
            EngineLoop.Call(this, want ? "OnEnable" : "OnDisable");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.Start(this, routine);
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        // Stops only a coroutine started with this very IEnumerator instance.
        public void StopCoroutine(IEnumerator routine) { if (routine != null) EngineLoop.StopCoroutines(this, routine); }
    }

    public class ScriptableObject : Object { }

    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
                EngineLoop.Sync(go);
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        internal Vector2 size;

        public Vector2 sizeDelta
        {
            get => size;
            set
            {
                if (value.x == size.x && value.y == size.y) return;
                size = value;
                foreach (var c in go.components.ToArray())
                    if (c is EventSystems.UIBehaviour u && u.on) EngineLoop.Call(u, "OnRectTransformDimensionsChange");
            }
        }

        /// <summary>
        /// Unity derives rect from anchors and pivot, equal to sizeDelta only when the anchors
        /// meet; here it is always sizeDelta.
        /// </summary>
        public Rect rect => new Rect { width = size.x, height = size.y };
    }

    [Serializable] public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }
    [Serializable] public struct Vector4 { public float x, y, z, w; }
    [Serializable] public struct Color { public float r, g, b, a; }
    [Serializable] public struct Rect { public float width, height; }

    public class Texture : Object
    {
        public Texture(int width, int height) { this.width = width; this.height = height; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] private float _alpha = 1;
        public float alpha { get => _alpha; set => _alpha = Math.Clamp(value, 0f, 1f); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal double until;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // Set by EngineLoop.Frame; safe to read from other threads.
    public static class Time
    {
        /// <summary>
        /// Unity throws when Time is read off the main thread, unlike these volatile fields.
        /// </summary>
        static volatile float _deltaTime, _timeSinceLevelLoad;
        public static float deltaTime { get => _deltaTime; internal set => _deltaTime = value; }
        public static float timeSinceLevelLoad { get => _timeSinceLevelLoad; internal set => _timeSinceLevelLoad = value; }
    }

    // Public and [SerializeField] fields of [Serializable] types; missing keys keep the defaults.
    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            // Unity's FromJson rejects a top-level array or primitive, which this stub reads;
            // invalid JSON throws JsonException here, not Unity's ArgumentException.
            using var doc = JsonDocument.Parse(json);
            return (T)Read(doc.RootElement, typeof(T));
        }

        static object Read(JsonElement e, Type t)
        {
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return e.Deserialize(t);
            if (t.IsArray)
            {
                var a = Array.CreateInstance(t.GetElementType(), e.GetArrayLength());
                int i = 0;
                foreach (var x in e.EnumerateArray()) a.SetValue(Read(x, t.GetElementType()), i++);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var l = (IList)Activator.CreateInstance(t);
                foreach (var x in e.EnumerateArray()) l.Add(Read(x, t.GetGenericArguments()[0]));
                return l;
            }
            var o = Activator.CreateInstance(t, true);
            foreach (var f in EngineLoop.Fields(t))
                if (e.TryGetProperty(f.Name, out var v)) f.SetValue(o, Read(v, f.FieldType));
            return o;
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteAlways : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute() { }
        /// <summary>
        /// The height is dropped; Unity's SpaceAttribute keeps it in its height field.
        /// </summary>
        public SpaceAttribute(float height) { }
    }
}
