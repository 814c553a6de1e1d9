// Stand-in for part of the Unity engine (UnityEngine), not Unity itself: the members that the
// game's scripts and the start call, each doing its work plainly, and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// Unlike Unity, which delays destruction until after the current Update loop, this stub
        /// destroys at once, so the object compares equal to null on the very next line.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) go.DestroyAll();
            else if (obj is Component c) c.Remove();
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => this == other as Object;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Unity calls Awake inside AddComponent when the object is active; here Awake and Start
        /// wait for the next Engine.RunFrame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Engine.components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>() => components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();

        /// <summary>
        /// This only sets the flag: unlike Unity, no OnEnable or OnDisable is called, though a
        /// first activation still brings Awake and Start on the next frame.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public static GameObject Find(string name) =>
            Engine.objects.Find(go => go.name == name && go.activeInHierarchy);

        internal void DestroyAll()
        {
            if (destroyed) return;
            destroyed = true;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyAll();
            foreach (Component c in components.ToArray()) c.Remove();
            transform.parent = null;
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Remove()
        {
            destroyed = true;
            gameObject.components.Remove(this);
            Engine.components.Remove(this);
        }
    }

    public class MonoBehaviour : Component
    {
        // As in Unity, the coroutine runs at once up to its first yield.
        public void StartCoroutine(IEnumerator routine)
        {
            // Unlike Unity, the yielded value is never looked at, so every yield waits just one
            // frame; a routine stops only when its owner is destroyed, not when its object is
            // deactivated, and no Coroutine is returned.
            if (routine.MoveNext()) Engine.coroutines.Add((this, routine));
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("Playing sound " + name);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    /// <summary>
    /// The frame loop. Each frame: Awake for every component of an active object that has not had
    /// it, then Start, then Update, then one step of each running coroutine; components in the order
    /// they were added. The state is static, as the engine is one per process.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        public static bool CoroutinesRunning => coroutines.Count > 0;

        public static void RunFrame()
        {
            Time.time += FrameTime;
            foreach (Component c in components.ToArray())
                if (Live(c) && !c.awoken) { c.awoken = true; Call(c, "Awake"); }
            foreach (Component c in components.ToArray())
                if (Live(c) && c.awoken && !c.started) { c.started = true; Call(c, "Start"); }
            foreach (Component c in components.ToArray())
                if (Live(c) && c.started) Call(c, "Update");
            foreach (var co in coroutines.ToArray())
                if (co.owner.destroyed || !co.routine.MoveNext()) coroutines.Remove(co);
        }

        private static bool Live(Component c) => !c.destroyed && c.gameObject.activeInHierarchy;

        private static void Call(Component c, string message)
        {
            for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (m != null)
                {
                    m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
