// Stand-in for the Unity engine (UnityEngine): the player loop, lifecycle messages, Instantiate and Destroy, driven by a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>Stand-in only: what the engine does by itself, called by the host or by tests.</summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double last;
        static int frame;
        static bool inFrame;

        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>One frame, with Time.deltaTime the real seconds since the previous frame.</summary>
        public static void Frame() => Frame((float)(clock.Elapsed.TotalSeconds - last));

        /// <summary>One frame: pending Start, Update, coroutines, LateUpdate, then the destroys asked for.</summary>
        public static void Frame(float deltaTime)
        {
            last = clock.Elapsed.TotalSeconds;
            frame++;
            Time.deltaTime = deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            inFrame = true;
            try
            {
                foreach (var b in behaviours.ToArray()) if (b.on && !b.started) { b.started = true; Call(b, "Start"); }
                foreach (var b in behaviours.ToArray()) if (b.on) Call(b, "Update");
                foreach (var c in coroutines.ToArray()) if (!c.done && c.frame < frame && Ready(c)) Advance(c);
                coroutines.RemoveAll(c => c.done);
                foreach (var b in behaviours.ToArray()) if (b.on) Call(b, "LateUpdate");
            }
            finally { inFrame = false; }
            foreach (var o in doomed.ToArray()) Kill(o);
            doomed.Clear();
        }

        /// <summary>OnApplicationQuit on every behaviour that has woken.</summary>
        public static void Quit() { foreach (var b in behaviours.ToArray()) if (b.awoken) Call(b, "OnApplicationQuit"); }

        /// <summary>OnApplicationPause(paused) on every behaviour that has woken.</summary>
        public static void Pause(bool paused) { foreach (var b in behaviours.ToArray()) if (b.awoken) Call(b, "OnApplicationPause", paused); }

        /// <summary>Destroys every object at once and resets the time (between tests).</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (g.transform._parent is null) Kill(g);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); doomed.Clear();
            Time.deltaTime = 0;
            Time.timeSinceLevelLoad = 0;
            frame = 0;
            last = clock.Elapsed.TotalSeconds;
        }

        /// <summary>Sets a public or [SerializeField] field, as a scene or prefab would; returns the target.</summary>
        public static T SetField<T>(T target, string field, object value)
        {
            var f = Fields(target.GetType()).FirstOrDefault(x => x.Name == field)
                ?? throw new ArgumentException($"{target.GetType()} has no serialized field {field}");
            f.SetValue(target, value);
            return target;
        }

        // The fields the engine serializes: public or [SerializeField], of a serializable type.
        internal static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null; t = t.BaseType)
                foreach (var f in t.GetFields(Members))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && Serializable(f.FieldType))
                        yield return f;
        }

        /// <summary>
        /// Arrays and Lists whose elements are themselves arrays or Lists count as serializable
        /// here, while Unity serializes no nested or jagged containers.
        /// </summary>
        static bool Serializable(Type t) =>
            t.IsArray ? Serializable(t.GetElementType())
            : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? Serializable(t.GetGenericArguments()[0])
            : t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
              || t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly;

        internal static void Call(Behaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
            {
                var types = args.Select(a => a.GetType()).ToArray();
                for (var t = b.GetType(); m == null && t != typeof(Behaviour); t = t.BaseType)
                    m = t.GetMethod(name, Members, null, types, null);
                methods[key] = m;
            }
            m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void Sync(GameObject g)
        {
            foreach (var c in g.components.ToArray()) if (c is Behaviour b) b.Sync();
            foreach (var t in g.transform.children.ToArray()) Sync(t.go);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.go.activeInHierarchy)
            {
                Console.Error.WriteLine($"Coroutine couldn't be started because {owner.GetType().Name}'s game object is inactive");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(Behaviour owner, IEnumerator root = null)
        {
            foreach (var c in coroutines)
                if (ReferenceEquals(c.owner, owner) && (root == null || ReferenceEquals(c.root, root))) c.done = true;
        }

        /// <summary>
        /// WaitForSeconds here waits for real seconds on the stopwatch, so Frame(deltaTime) with a
        /// chosen delta does not bring its end nearer, whereas Unity counts it in scaled game time.
        /// Any other yielded value, WaitForEndOfFrame included, only waits for the next Frame here,
        /// while Unity resumes WaitForEndOfFrame at the end of the same frame.
        /// </summary>
        static bool Ready(Coroutine c) => c.wait switch
        {
            Coroutine other => other.done,
            WaitForSeconds _ => clock.Elapsed.TotalSeconds >= c.until,
            _ => true,
        };

        // Runs the coroutine to its next yield; a yielded IEnumerator runs nested.
        static void Advance(Coroutine c)
        {
            c.frame = frame;
            try
            {
                while (c.stack.Count > 0)
                {
                    var top = c.stack.Peek();
                    bool more = top.MoveNext();
                    if (c.done) return;
                    if (!more) { c.stack.Pop(); continue; }
                    if (top.Current is IEnumerator nested) { c.stack.Push(nested); continue; }
                    c.wait = top.Current;
                    if (c.wait is WaitForSeconds w) c.until = clock.Elapsed.TotalSeconds + w.seconds;
                    return;
                }
            }
            catch (Exception e) { Console.Error.WriteLine(e); }
            c.done = true;
        }

        internal static void Destroy(Object o)
        {
            if (o is null || o.destroyed) return;
            // Outside Frame the object is killed at once, whereas Unity always delays Destroy
            // until after the current update loop.
            if (!inFrame) Kill(o);
            else if (!doomed.Contains(o)) doomed.Add(o);
        }

        static void Kill(Object o)
        {
            // A Transform is ignored silently here, while Unity refuses to destroy a Transform
            // component and logs an error.
            if (o is null || o.destroyed || o is Transform) return;
            if (o is GameObject g)
            {
                foreach (var t in g.transform.children.ToArray()) Kill(t.go);
                foreach (var c in g.components.ToArray()) Kill(c);
                g.transform._parent?.children.Remove(g.transform);
                g.transform.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b)
                {
                    b.enabledSelf = false;
                    b.Sync();
                    StopCoroutines(b);
                    if (b.awoken) Call(b, "OnDestroy");
                    behaviours.Remove(b);
                }
                c.go.components.Remove(c);
            }
            o.destroyed = true;
        }

        // Clones a game object (or the object of a component) with its children and components;
        // references into the cloned hierarchy are pointed at the clones.
        internal static T Clone<T>(T original, Transform parent) where T : Object
        {
            if (original is GameObject g) return (T)(Object)CloneTree(g, parent);
            if (original is Component c) return (T)(Object)CloneTree(c.go, parent).components[c.go.components.IndexOf(c)];
            return (T)original.Copy();
        }

        static GameObject CloneTree(GameObject original, Transform parent)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var root = Copy(original, parent, map);
            foreach (var k in map.Values.OfType<Component>().Where(k => !(k is Transform)).ToList())
                foreach (var f in Fields(k.GetType())) f.SetValue(k, Map(f.GetValue(k), map));
            Sync(root);
            return root;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            // Every copy keeps its original's name, whereas Unity's Instantiate adds "(Clone)" to
            // the name of the root copy.
            var g = new GameObject(original.name) { activeSelf = original.activeSelf };
            g.transform._parent = parent;
            parent?.children.Add(g.transform);
            ((RectTransform)g.transform).size = ((RectTransform)original.transform).size;
            map[original] = g;
            map[original.transform] = g.transform;
            foreach (var c in original.components)
            {
                if (c is Transform) continue;
                var k = (Component)Activator.CreateInstance(c.GetType(), true);
                foreach (var f in Fields(c.GetType())) f.SetValue(k, f.GetValue(c));
                k.go = g;
                g.components.Add(k);
                map[c] = k;
                if (k is Behaviour b) { b.enabledSelf = ((Behaviour)c).enabledSelf; behaviours.Add(b); }
            }
            foreach (var t in original.transform.children) Copy(t.go, g.transform, map);
            return g;
        }

        // Serialized data is copied deeply; runtime listeners of events are not copied.
        static object Map(object v, Dictionary<object, object> map)
        {
            if (v is null) return null;
            if (map.TryGetValue(v, out var m)) return m;
            var t = v.GetType();
            if (v is IUnityEvent) return Activator.CreateInstance(t);
            if (v is Array a)
            {
                a = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) a.SetValue(Map(a.GetValue(i), map), i);
                return a;
            }
            if (v is IList l)
            {
                var n = (IList)Activator.CreateInstance(t);
                foreach (var x in l) n.Add(Map(x, map));
                return n;
            }
            if (v is Object || v is string || t.IsPrimitive || t.IsEnum) return v;
            var copy = Activator.CreateInstance(t, true);
            foreach (var f in Fields(t)) f.SetValue(copy, Map(f.GetValue(v), map));
            return copy;
        }
    }
}
