// Stand-in for the Unity engine (UnityEngine): only the members that src/ calls, working as Unity
// does for those calls, plus UnityHost, the stand-in's own handle for the program that plays
// Unity's part. There is no renderer, audio device, browser or touch screen: drawing does
// nothing, sounds and URLs are printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The open scene, the game clock, the life cycle calls, Invoke and coroutines.</summary>
    public static class UnityHost
    {
        /// <summary>Builds the scene of that name; set by the host before a level is loaded.</summary>
        public static Action<string> OpenScene;

        /// <summary>The objects of the open scene, active or not.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static double clock;
        static bool loading;

        class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public float rate;
            public string method;
            public IEnumerator routine;
        }

        /// <summary>Forgets the scene, the clock and PlayerPrefs, as a fresh start of the game.</summary>
        public static void Reset()
        {
            Load(null);
            PlayerPrefs.values.Clear();
            clock = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
        }

        internal static void Load(string name)
        {
            foreach (var g in scene) g.live = false;
            scene.Clear();
            timers.Clear();
            Application.loadedLevelName = name;
            if (name == null) return;
            // As Unity loads a scene: all objects with their saved states first, then Awake.
            loading = true;
            OpenScene(name);
            loading = false;
            Refresh();
        }

        /// <summary>One frame of the given length: Start where due, the player's input if any, Update,
        /// Invoke and coroutines, OnGUI.</summary>
        public static void Frame(float seconds, Action input = null)
        {
            var behaviours = scene.Where(g => g.live).SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
            foreach (var b in behaviours)
                if (!b.started && b.gameObject.live) { b.started = true; Call(b, "Start"); }
            if (input != null) input();
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            foreach (var b in behaviours)
                if (b.gameObject.live) Call(b, "Update");
            foreach (var t in timers.Where(t => t.due <= clock + 1e-6).OrderBy(t => t.due).ToArray())
            {
                timers.Remove(t);
                if (!t.owner.gameObject.live) continue;
                if (t.routine != null) Resume(t.owner, t.routine);
                else
                {
                    Call(t.owner, t.method);
                    if (t.rate > 0) { t.due += t.rate; timers.Add(t); }
                }
            }
            foreach (var b in behaviours)
                if (b.gameObject.live) Call(b, "OnGUI");
        }

        internal static void Schedule(MonoBehaviour owner, float delay, float rate, string method)
        {
            timers.Add(new Timer { owner = owner, due = clock + delay, rate = rate, method = method });
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            var wait = routine.Current as WaitForSeconds;
            timers.Add(new Timer { owner = owner, due = clock + (wait == null ? 0 : wait.seconds), routine = routine });
        }

        /// <summary>Calls a method of that name, public or not, as Unity calls its messages.</summary>
        internal static void Call(object target, string method)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>Awake (once) and OnEnable for each object that has just become active.</summary>
        internal static void Refresh()
        {
            if (loading) return;
            foreach (var g in scene.ToArray())
            {
                bool now = g.activeInHierarchy;
                if (now == g.live) continue;
                g.live = now;
                if (now) foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) Wake(b);
            }
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            Call(b, "OnEnable");
        }
    }

    public class GameObject
    {
        public string name;
        /// <summary>
        /// Any string can be set as a tag in this stub, unlike Unity, which throws for a tag that
        /// is not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool live;
        bool self = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            UnityHost.scene.Add(this);
            UnityHost.Refresh();
        }

        public bool activeSelf { get { return self; } }

        public bool activeInHierarchy
        {
            get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            self = value;
            UnityHost.Refresh();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (live && c is MonoBehaviour b) UnityHost.Wake(b);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            // Only exact names match here; Unity's Find also takes a path of names separated by
            // slashes.
            return UnityHost.scene.FirstOrDefault(g => g.name == name && g.live);
        }

        public void SendMessage(string methodName)
        {
            // Having no receiver is silent in this stub, while Unity's SendMessage by default logs
            // an error when no component has the method.
            foreach (var c in components.ToArray()) UnityHost.Call(c, methodName);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
        public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            UnityHost.Schedule(this, time, 0, methodName);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            UnityHost.Schedule(this, time, repeatRate, methodName);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            UnityHost.Resume(this, routine);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 forward = new Vector3(0, 0, 1);
        public Transform parent;

        public void LookAt(Transform target)
        {
            forward = (target.position - position).normalized;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        /// <summary>
        /// A zero vector divides by zero here and gives NaN components, unlike Unity, which returns
        /// the zero vector when the magnitude is tiny.
        /// </summary>
        public Vector3 normalized { get { return this * (1 / magnitude); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        /// <summary>
        /// This is the all-zero default, not Unity's identity rotation, whose w is 1.
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Matrix4x4
    {
        /// <summary>
        /// The arguments are ignored and an all-zero matrix is returned, unlike Unity, which builds
        /// a translation, rotation and scale matrix.
        /// </summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4(); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) { UnityHost.Load(name); }
        public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public class AudioClip { public string name; }
    public class Texture { public string name; }
    public class Texture2D : Texture { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) { Console.WriteLine("sound: " + clip.name); }
    }

    public class GUITexture : Component { public Texture texture; }

    public class Camera : Component
    {
        public static Camera main
        {
            get { var g = UnityHost.scene.FirstOrDefault(o => o.live && o.tag == "MainCamera"); return g == null ? null : g.GetComponent<Camera>(); }
        }

        /// <summary>Only the view's centre is asked for: a ray from the camera along its forward.</summary>
        public Ray ViewportPointToRay(Vector3 position) { return new Ray(transform.position, transform.forward); }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    /// <summary>A box the size of its object's localScale, centred on its position.</summary>
    public class Collider : Component { }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest active collider that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            foreach (var g in UnityHost.scene.Where(o => o.live))
            {
                var c = g.GetComponent<Collider>();
                if (c == null) continue;
                float near = 0, far = best;
                var o = new[] { ray.origin.x, ray.origin.y, ray.origin.z };
                var d = new[] { ray.direction.x, ray.direction.y, ray.direction.z };
                var p = g.transform.position; var s = g.transform.localScale;
                var min = new[] { p.x - Math.Abs(s.x) / 2, p.y - Math.Abs(s.y) / 2, p.z - Math.Abs(s.z) / 2 };
                var max = new[] { p.x + Math.Abs(s.x) / 2, p.y + Math.Abs(s.y) / 2, p.z + Math.Abs(s.z) / 2 };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (d[i] == 0) { if (o[i] < min[i] || o[i] > max[i]) near = far + 1; continue; }
                    float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near > far) continue;
                best = near;
                hitInfo.collider = c;
                hitInfo.point = ray.origin + ray.direction * near;
            }
            return hitInfo.collider != null;
        }
    }

    public struct LayerMask { }
    public struct Touch { }

    public class GUIStyle { }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1024 by 768 here, where Unity reports the real screen or window
        /// size.
        /// </summary>
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
    }

    public static class GUIUtility
    {
        /// <summary>
        /// Nothing changes here, while Unity's RotateAroundPivot changes GUI.matrix so that later
        /// GUI drawing is rotated.
        /// </summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }
}

namespace UnityEngine.UI
{
    /// <summary>The scripts name this namespace but use none of its classes.</summary>
    internal class Unused { }
}
