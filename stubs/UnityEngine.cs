// Stand-in for the Unity engine (namespace UnityEngine), not Unity itself: the members that the
// game's scripts call, and the engine's running part that the host drives (Engine): objects and
// components, a frame loop (Awake, Start before an object's first Update, Update), coroutines on
// simulated time, animation clips whose events call methods by name, scenes by build index, Find
// and tags over active objects, Instantiate and input held for one frame. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Objects live as trees hanging from Engine.roots, and each root records the scene it was
    /// built in, or -1 once kept across loads. AddComponent, SetActive, SetParent and Instantiate
    /// all call Engine.Wake, which runs Awake only for an active object whose root is in the world
    /// and only when no scene builder is running. Engine.Load therefore builds a scene with
    /// `building` set and wakes its roots afterwards. Engine.Frame finds Start and Update by name
    /// through a reflection cache, steps due coroutines, fires animation events, and then removes
    /// the objects destroyed during the frame.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Unlike Unity, which can also clone a component together with its GameObject, this stub
        /// casts the original to GameObject, so passing a component throws InvalidCastException.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = Engine.Copy((GameObject)(Object)original, null);
            Engine.AddRoot(copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return (T)(Object)copy;
        }

        // Removed at the end of the frame, as in Unity.
        public static void Destroy(Object obj)
        {
            // Unity's Destroy also removes a single component, but here anything other than a
            // GameObject is ignored.
            if (obj is GameObject go) Engine.doomed.Add(go);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject)obj).transform.root.gameObject.scene = -1;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal int scene;
        internal bool destroyed;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inWorld)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inWorld) Engine.AddRoot(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            Engine.Wake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Engine.Wake(this);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.GetComponent<T>() is T found) return found;
            return default;
        }

        /// <summary>
        /// Unity's GetComponentInChildren skips inactive objects by default, but this stub searches
        /// inactive children as well.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            if (GetComponent<T>() is T found) return found;
            foreach (Transform child in transform)
                if (child.GetComponentInChildren<T>() is T inChild) return inChild;
            return default;
        }

        public static GameObject Find(string name) =>
            Engine.Objects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.Objects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        internal bool awoken;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        internal virtual void OnAwake() { }

        internal virtual Component Copy(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            c.awoken = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { owner = this, body = routine });
            return new Coroutine();
        }

        internal override void OnAwake() => Engine.Call(this, "Awake");

        internal override Component Copy(GameObject owner)
        {
            MonoBehaviour c = (MonoBehaviour)base.Copy(owner);
            c.started = false;
            return c;
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Transform parent { get => parentTransform; set => SetParent(value, true); }
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else Engine.AddRoot(gameObject);
            if (worldPositionStays) position = world;
            Engine.Wake(gameObject);
        }

        /// <summary>
        /// Unlike Unity, the parent's rotation and scale play no part here. World position is the
        /// sum of the local offsets, so a child at (1,0,0) under a parent at (2,0,0) is at (3,0,0).
        /// Likewise, rotation is a plain field that is never combined with the parent's.
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

        public void Translate(float x, float y, float z) => localPosition = localPosition + new Vector3(x, y, z);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation { }

    /// <summary>The engine's running part, driven by the host.</summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 30;
        /// <summary>Builders of the scenes by build index; the host registers them.</summary>
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(double at, Animator animator, string method)> events = new List<(double, Animator, string)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int building = -1, activeScene;
        internal static double now;
        internal static bool mouse;
        internal static KeyCode? key;
        internal static Touch[] touches = new Touch[0];

        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int frame; }

        public static int frameCount { get; private set; }

        /// <summary>Empties the world and sets every stand-in back to how a fresh start finds it.</summary>
        public static void Reset()
        {
            roots.Clear(); doomed.Clear(); routines.Clear(); events.Clear(); Scenes.Clear();
            now = 0; frameCount = 0; activeScene = 0; building = -1;
            mouse = false; key = null; touches = new Touch[0];
            string seed = Environment.GetEnvironmentVariable("RANDOM_SEED");
            Random.rng = seed == null ? new System.Random() : new System.Random(int.Parse(seed));
            AudioListener.volume = 1;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Advertisements.Advertisement.Reset();
            Facebook.Unity.FB.Reset();
            Social.Reset();
        }

        /// <summary>One frame: Start for objects not yet started, Update, coroutines, animation events, then removals.</summary>
        public static void Frame()
        {
            frameCount++;
            now += FrameTime;
            for (int pass = 0; pass < 10; pass++)
            {
                List<MonoBehaviour> fresh = Behaviours().Where(b => !b.started).ToList();
                if (fresh.Count == 0) break;
                foreach (MonoBehaviour b in fresh)
                    if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
                if (Live(b)) Call(b, "Update");
            foreach (Routine r in routines.ToList())
            {
                if (!Live(r.owner)) routines.Remove(r);
                else if (frameCount >= r.frame && now >= r.at - 1e-6) Step(r);
            }
            foreach (var e in events.Where(e => e.at <= now + 1e-6).OrderBy(e => e.at).ToList())
            {
                events.Remove(e);
                if (Live(e.animator)) Send(e.animator.gameObject, e.method);
            }
            foreach (GameObject go in doomed.ToList()) Remove(go);
            doomed.Clear();
            mouse = false; key = null; touches = new Touch[0];
        }

        public static void Touch() => mouse = true;
        public static void Key(KeyCode k) => key = k;
        public static void Drag(float dy) => touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, dy) } };

        /// <summary>Every object in the loaded scenes, active or not, parents before children.</summary>
        public static IEnumerable<GameObject> Objects()
        {
            foreach (GameObject root in roots.ToList())
                foreach (GameObject g in Tree(root)) yield return g;
        }

        static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (Transform child in g.transform)
                foreach (GameObject d in Tree(child.gameObject)) yield return d;
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

        static bool Live(Component c) =>
            !c.gameObject.destroyed && c.gameObject.activeInHierarchy && !(c is Behaviour b && !b.enabled);

        /// <summary>A template object outside every scene, as a prefab is.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        internal static void AddRoot(GameObject go)
        {
            roots.Add(go);
            go.scene = building >= 0 ? building : activeScene;
        }

        /// <summary>Awake on the components of an active object in a loaded scene that have not woken yet.</summary>
        internal static void Wake(GameObject go)
        {
            if (building >= 0 || !roots.Contains(go.transform.root.gameObject) || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToList())
                if (!c.awoken) { c.awoken = true; c.OnAwake(); }
            foreach (Transform child in go.transform) Wake(child.gameObject);
        }

        internal static GameObject Copy(GameObject source, Transform parent)
        {
            GameObject go = new GameObject(source.name, false) { tag = source.tag };
            go.SetActive(source.activeSelf);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.rotation = source.transform.rotation;
            if (parent != null) go.transform.SetParent(parent, false);
            foreach (Component c in source.components.Skip(1)) go.components.Add(c.Copy(go));
            foreach (Transform child in source.transform) Copy(child.gameObject, go.transform);
            return go;
        }

        internal static void Remove(GameObject go)
        {
            foreach (GameObject g in Tree(go).ToList()) g.destroyed = true;
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            roots.Remove(go);
        }

        internal static void Load(int index, bool additive)
        {
            if (!additive)
            {
                foreach (GameObject g in roots.Where(g => g.scene != -1).ToList()) Remove(g);
                activeScene = index;
            }
            int outer = building;
            building = index;
            Scenes[index]();
            building = outer;
            foreach (GameObject g in roots.Where(g => g.scene == index).ToList()) Wake(g);
        }

        internal static void Unload(int index)
        {
            foreach (GameObject g in roots.Where(g => g.scene == index).ToList()) Remove(g);
        }

        internal static void Step(Routine r)
        {
            routines.Remove(r);
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Report(r.owner, "coroutine", e); return; }
            if (!more) return;
            // Unity waits for a yielded coroutine (the Coroutine that StartCoroutine returns) to
            // finish, but here any yield other than WaitForSeconds resumes after one frame.
            r.at = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
            r.frame = frameCount + 1;
            routines.Add(r);
        }

        internal static void Play(Animator animator, string trigger)
        {
            if (animator.clips.TryGetValue(trigger, out var clip))
                foreach (var (time, method) in clip) events.Add((now + time, animator, method));
        }

        /// <summary>Calls METHOD on every script of an active object, as SendMessage and animation events do.</summary>
        public static void Send(GameObject go, string method, params object[] args)
        {
            if (go == null || go.destroyed || !go.activeInHierarchy) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, method, args);
        }

        internal static void Call(Component c, string method, params object[] args)
        {
            var id = (c.GetType(), method);
            if (!methods.TryGetValue(id, out MethodInfo m))
                methods[id] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || m.GetParameters().Length != args.Length) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Report(c, method, e.InnerException); }
        }

        static void Report(Component c, string method, Exception e)
        {
            string at = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Console.WriteLine($"Exception in {c.GetType().Name}.{method} on {c.name}: {e.GetType().Name}: {e.Message} {at}");
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>The last trigger set, as the player sees the state playing.</summary>
        public string trigger;
        /// <summary>Clips by trigger: the events of each, (time, method name).</summary>
        public Dictionary<string, (float time, string method)[]> clips = new Dictionary<string, (float, string)[]>();

        public void SetTrigger(string name)
        {
            trigger = name;
            if (enabled) Engine.Play(this, name);
        }

        internal override Component Copy(GameObject owner)
        {
            Animator c = (Animator)base.Copy(owner);
            c.trigger = null;
            return c;
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public float duration = 1;
        double startedAt = double.NegativeInfinity;
        public Color startColor = Color.white;
        public bool isPlaying => Engine.now < startedAt + duration;
        public MainModule main => new MainModule();
        public void Play() => startedAt = Engine.now;
        internal override void OnAwake() => Play();

        public struct MainModule { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Material(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            if (AudioListener.volume > 0 && volume > 0) Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("error: " + message);
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum SystemLanguage { English, French, Unknown }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; }

        /// <summary>Follows the machine's LANG: fr… is French, en…, C or none is English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("fr")) return SystemLanguage.French;
                if (lang == "" || lang.StartsWith("en") || lang.StartsWith("C") || lang == "POSIX") return SystemLanguage.English;
                return SystemLanguage.Unknown;
            }
        }

        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }

    public static class Time
    {
        /// <summary>
        /// Unlike Unity, where each frame's real duration varies, this is always one fixed frame of
        /// 1/30 s.
        /// </summary>
        public static float deltaTime => Engine.FrameTime;
        public static float time => (float)Engine.now;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed value, unlike Unity, which reports the real screen width.
        /// </summary>
        public static int width => 1080;
    }

    public enum KeyCode { A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouse;
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
        public static int touchCount => Engine.touches.Length;
        public static Touch[] touches => Engine.touches;
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>
        /// Unity's float Range can return max, but NextDouble stays below 1, so here the result is
        /// always below max when min &lt; max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        /// <summary>
        /// Unity prints a Color as "RGBA(r, g, b, a)" with decimal fractions. This stub prints
        /// clamped bytes in hex, so white comes out as #FFFFFFFF.
        /// </summary>
        public override string ToString()
        {
            byte B(float v) => (byte)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
            return $"#{B(r):X2}{B(g):X2}{B(b):X2}{B(a):X2}";
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
