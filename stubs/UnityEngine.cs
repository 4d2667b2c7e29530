// Stand-in for the Unity engine (UnityEngine): objects and components, vectors, random, time, coroutines, 2D raycasts, and the frame step the host runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the parts of Unity that the tests drive: objects, components, coroutines, time,
    /// random and 2D box raycasts. Engine.Step runs the frame loop, and destroyed objects compare
    /// equal to null.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) && Alive(b) ? ReferenceEquals(a, b) : !Alive(a) && !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj)
        {
            if (!Alive(obj)) return;
            // Destruction happens at once in this stub, unlike Unity, which finishes it at the end
            // of the frame.
            if (obj is GameObject go) foreach (Component c in go.components.ToList()) Destroy(c);
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                if (component.gameObject.activeSelf) Engine.Call(component, "OnDisable");
                Engine.Call(component, "OnDestroy");
            }
            obj.destroyed = true;
        }

        /// <summary>Copies the object with its components (field by field) to a new place.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject { layer = original.layer };
            // The clones get no Awake or OnEnable call here, unlike Unity, which sends both to an
            // active copy.
            foreach (Component c in original.components) copy.Attach((Component)c.MemberwiseClone());
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public int layer;
        public bool activeSelf { get; private set; } = true;

        public GameObject()
        {
            // The transform is never put in components, so GetComponent<Transform>() gives null
            // here, unlike Unity, which returns the transform.
            transform = new Transform { gameObject = this };
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = Attach(new T());
            // OnEnable is not called after Awake here, unlike Unity, which calls it on an active
            // object.
            Engine.Call(component, "Awake");
            return component;
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            Engine.components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>As in Unity, deactivating stops the coroutines of the object's behaviours and calls OnDisable; Update waits until it is active again.</summary>
        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (!value) Engine.coroutines.ForEach(c => c.done |= c.owner == behaviour);
                Engine.Call(behaviour, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            coroutine.Resume();
            if (!coroutine.done) Engine.coroutines.Add(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.done = true;
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        internal double resumeAt;
        internal int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>Runs to the next yield; a WaitForSeconds holds it until that time is up, anything else until the next frame.</summary>
        internal void Resume()
        {
            if (!routine.MoveNext()) { done = true; return; }
            frame = Engine.frame;
            // Any yield other than WaitForSeconds resumes next frame here, a yielded Coroutine
            // included, unlike Unity, which waits for a yielded Coroutine to finish.
            resumeAt = Time.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        internal static double now;
        public static float time => (float)now;
    }

    /// <summary>
    /// The frame loop the host runs: Start before a behaviour's first Update, then Update, then the
    /// coroutines that are due.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Step(float deltaTime)
        {
            Time.now += deltaTime;
            frame++;
            components.RemoveAll(c => c.destroyed);
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (behaviour.destroyed || !behaviour.gameObject.activeSelf) continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            coroutines.RemoveAll(c => c.done || c.owner.destroyed);
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.done && coroutine.frame < frame && Time.now >= coroutine.resumeAt - 1e-6) coroutine.Resume();
            }
        }

        /// <summary>Calls a message method such as Awake or Update, private ones included, as Unity does.</summary>
        internal static void Call(object target, string name)
        {
            (Type, string) key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            }
            // The return value is dropped, so an IEnumerator Start never runs past its first line
            // here, unlike Unity, which runs such a Start as a coroutine.
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 up => new Vector2(0f, 1f);
        /// <summary>
        /// Any index but 0 gives y here, unlike Unity, which throws for an index outside 0 and 1.
        /// </summary>
        public float this[int index] => index == 0 ? x : y;
        public float sqrMagnitude => x * x + y * y;
        public Vector2 normalized
        {
            get
            {
                float length = (float)Math.Sqrt(sqrMagnitude);
                return length > 1e-5f ? new Vector2(x / length, y / length) : new Vector2(0f, 0f);
            }
        }
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public override string ToString() => $"({x:0.###}, {y:0.###})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator /(Vector3 v, float d) => new Vector3(v.x / d, v.y / d, v.z / d);
        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public static class Mathf
    {
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static int Max(int a, int b) => Math.Max(a, b);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        public static float value => (float)generator.NextDouble();
        /// <summary>The top is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => maxExclusive > minInclusive ? generator.Next(minInclusive, maxExclusive) : minInclusive;
    }

    public static class LayerMask
    {
        static readonly List<string> layers = new List<string> { "Default" };

        public static int NameToLayer(string name)
        {
            // An unknown name is added as a new layer here, unlike Unity, which returns -1.
            if (!layers.Contains(name)) layers.Add(name);
            return layers.IndexOf(name);
        }

        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (mask, name) => mask | 1 << NameToLayer(name));
    }

    /// <summary>A box, centred on its transform, on its GameObject's layer.</summary>
    public class Collider2D : Component
    {
        public Vector2 size;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
    }

    public static class Physics2D
    {
        /// <summary>The nearest box on the masked layers that the ray meets within distance.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D hit = default;
            foreach (Collider2D box in Engine.components.OfType<Collider2D>())
            {
                if (box.destroyed || (layerMask & 1 << box.gameObject.layer) == 0) continue;
                Vector2 centre = box.transform.position;
                float near = 0f, far = distance;
                for (int axis = 0; axis < 2; axis++)
                {
                    float offset = origin[axis] - centre[axis], half = box.size[axis] / 2f, d = direction[axis];
                    if (Math.Abs(d) < 1e-6f)
                    {
                        if (Math.Abs(offset) > half) near = float.MaxValue;
                        continue;
                    }
                    float t1 = (-half - offset) / d, t2 = (half - offset) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && (hit.collider == null || near < hit.distance)) hit = new RaycastHit2D { collider = box, distance = near };
            }
            return hit;
        }
    }
}
