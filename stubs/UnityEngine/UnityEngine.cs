// A plain stand-in for the Unity engine, not the engine: only the members that src/ calls, and the
// frame loop and messages that run its scripts. No renderer, no physics: contacts come from the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { A, D, E, R, W }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0f) { }
        public static Vector3 right => new Vector3(1, 0);
        public static Vector3 left => new Vector3(-1, 0);
        public static Vector3 up => new Vector3(0, 1);
        public static Vector3 down => new Vector3(0, -1);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s for every frame here, where Unity measures each frame's real duration.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
    }

    // The host's side of the engine: the scene's live objects, its loading and its frames.
    public static class Engine
    {
        public static readonly List<GameObject> live = new List<GameObject>();

        public static void Load(params GameObject[] scene)
        {
            live.Clear();
            live.AddRange(scene);
            Input.held.Clear();
            foreach (var g in scene) g.SendMessage("Awake");
        }

        public static void Frame(IEnumerable<KeyCode> keys)
        {
            Input.before = Input.held;
            Input.held = new HashSet<KeyCode>(keys);
            foreach (var g in live.ToArray())
                if (!g.started) { g.started = true; g.SendMessage("Start"); }
            foreach (var g in live.ToArray()) g.SendMessage("Update");
        }
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            foreach (var c in original.components) copy.components.Add(c.CopyTo(copy));
            Engine.live.Add(copy);
            copy.SendMessage("Awake");
            return copy;
        }

        /// <summary>
        /// Removes the object from the scene at once, so later messages in the same frame skip it;
        /// Unity delays destruction until the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => Engine.live.Remove(obj);
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform { get; }
        internal bool started;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        // Calls the named method, private or not, on each script of a live object.
        public void SendMessage(string methodName, object value = null)
        {
            if (!Engine.live.Contains(this)) return;
            foreach (var c in components.ToArray())
            {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Scripts without the method are passed over silently, where Unity's default
                // SendMessage logs an error when nothing on the object receives it.
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // A copy with the same field values, as Instantiate copies a prefab's scripts.
        internal Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localPosition { get => position; set => position = value; }
        public void Translate(Vector3 translation) => position = position + translation;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>
        /// Adds force times the frame time straight to velocity, with no mass, gravity or physics
        /// step, unlike Unity's simulated body.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity.x += force.x * Time.deltaTime;
            velocity.y += force.y * Time.deltaTime;
        }
    }

    public class Collider2D : Component { }

    public class Light : Component { }

    public class Collision2D
    {
        public GameObject gameObject;
    }
}
