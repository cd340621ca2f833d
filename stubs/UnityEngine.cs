// A plain stand-in for the Unity engine, which can't run here: what the scripts call, and a frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public GameObject gameObject { get; internal set; }
        /// <summary>
        /// Unity destroys at the end of the frame, and given a component it removes only that
        /// component. Here the whole GameObject leaves the scene at once.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.scene.Remove(obj.gameObject);
        public static implicit operator bool(Object obj) => obj != null && GameObject.scene.Contains(obj.gameObject);
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new();
        internal List<Component> components = new();
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf = true;
        public GameObject() { gameObject = this; transform = AddComponent<Transform>(); scene.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components.Last();
        }
        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.activeSelf && g.tag == tag);
    }

    public class Component : Object
    {
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { internal bool started; }
    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// These are fixed world axes, whereas Unity's right and up turn with the transform's
        /// rotation.
        /// </summary>
        public readonly Vector3 right = new Vector3(1, 0, 0), up = new Vector3(0, 1, 0);
    }

    public class SpriteRenderer : Component { public bool flipX; }
    public class AudioSource : Component { public int plays; public void Play() => plays++; }

    public class Animator : Component
    {
        public Dictionary<string, object> parameters = new();
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
    }

    public class Collider2D : Component { public bool isTrigger; }
    public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }
    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        /// <summary>
        /// The mode is ignored and the force adds straight to velocity. Unity's Impulse divides by
        /// mass, so the two match only at Unity's default mass of 1.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = (Vector3)velocity + force;
    }

    public static class Physics2D
    {
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle) => Engine.Active<BoxCollider2D>()
            .Where(c => Math.Abs(point.x - c.transform.position.x) * 2 < size.x + c.size.x
                && Math.Abs(point.y - c.transform.position.y) * 2 < size.y + c.size.y).ToArray<Collider2D>();
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static float Distance(Vector2 a, Vector2 b) => ((Vector3)a - b).Length();
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        internal float Length() => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) =>
            Lerp(current, target, maxDistanceDelta / (target - current).Length());
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Mathf { public static float Abs(float f) => Math.Abs(f); }
    public static class Time { public static float deltaTime = 0.02f; }

    public static class Input
    {
        static HashSet<string> held = new(), before = held;
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => GetKey(name) && !before.Contains(name);
        internal static void Hold(string[] keys) => (before, held) = (held, new HashSet<string>(keys));
    }

    public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class SerializeField : Attribute { }

    public static class Engine
    {
        static HashSet<(Collider2D, Collider2D)> touching = new();
        internal static List<T> Active<T>() => GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToList();
        static void Send(IEnumerable<MonoBehaviour> behaviours, string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b && b.gameObject.activeSelf))
                behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, args);
        }

        public static void Frame(params string[] keys)
        {
            Input.Hold(keys);
            var fresh = Active<MonoBehaviour>().FindAll(b => !b.started);
            Send(fresh, "Awake");
            fresh.ForEach(b => b.started = true);
            Send(fresh, "Start");
            Send(Active<MonoBehaviour>(), "FixedUpdate");
            foreach (Rigidbody2D body in Active<Rigidbody2D>())
            {
                body.velocity.y -= 9.81f * Time.deltaTime;
                Vector3 to = body.transform.position + (Vector3)body.velocity * Time.deltaTime;
                BoxCollider2D box = body.GetComponent<BoxCollider2D>();
                if (Physics2D.OverlapBoxAll(to, box.size, 0).Any(c => c != box && !c.isTrigger))
                    body.velocity = default;
                else
                    body.transform.position = to;
            }
            var before = touching;
            touching = Active<BoxCollider2D>().SelectMany(a => Physics2D.OverlapBoxAll(a.transform.position, a.size, 0)
                .Where(b => b != a && (a.isTrigger || b.isTrigger)).Select(b => ((Collider2D)a, b))).ToHashSet();
            foreach (var (a, b) in touching.Except(before))
                Send(a.gameObject.components.OfType<MonoBehaviour>(), "OnTriggerEnter2D", b);
            Send(Active<MonoBehaviour>(), "Update");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<int> sceneLoader;
        public static int loadedSceneIndex;
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            loadedSceneIndex = sceneBuildIndex;
            // Unity finishes LoadScene on the next frame. Here the old objects go and the new ones
            // are built before this returns.
            sceneLoader(sceneBuildIndex);
        }
    }
}
