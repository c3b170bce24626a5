// Stand-in for the Unity engine: a plain object model (GameObject, Component, Transform, MonoBehaviour)
// and frame loop with only the members the game's scripts use. It is not Unity: the host (a test or the
// example) plays the engine's part and drives frames through Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;
        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => (!a || !b) ? (!a && !b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        /// <summary>
        /// Destruction is immediate in this stub, so the object drops out of Find and tests at
        /// once, whereas Unity destroys at the end of the current frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go) go.DestroyTree();
            else if (o is Component c && c.gameObject) { c.destroyed = true; c.gameObject.components.Remove(c); }
        }

        /// <summary>
        /// Marks the root of the given object, whereas Unity applies DontDestroyOnLoad only to root
        /// objects and warns for others.
        /// </summary>
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o is Component c ? c.gameObject : o as GameObject;
            if (go) go.transform.Root().gameObject.keepOnLoad = true;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = (GameObject)Instantiate(original);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>Copies the object with its children and components; references inside the copied tree
        /// point at the copies, as Unity does. The copy is awoken once all its fields are in place.</summary>
        public static Object Instantiate(Object original)
        {
            var source = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var clone = source.CloneTree(null, map);
            // Every instance field is copied, private ones included, whereas Unity copies only
            // serialized fields.
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                foreach (var f in Engine.Fields(pair.Key.GetType()))
                {
                    var v = f.GetValue(pair.Key);
                    f.SetValue(pair.Value, v is Object o && map.TryGetValue(o, out var copy) ? copy : v);
                }
            clone.activeSelf = source.activeSelf;
            clone.transform.position = source.transform.position;
            Engine.Activate(clone, new HashSet<GameObject>());
            return original is Component oc ? map[oc] : clone;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
        /// <summary>This object's components and those of its active descendants.</summary>
        public T[] GetComponentsInChildren<T>() where T : class =>
            transform.Tree().Where(t => t == transform || t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();

        public void SetActive(bool value) => Engine.ChangeActive(this, () => activeSelf = value);
        public void SetActiveRecursively(bool value) => Engine.ChangeActive(this, () => { foreach (var t in transform.Tree()) t.gameObject.activeSelf = value; });

        /// <summary>Calls the named method on every component; one that returns IEnumerator runs as a coroutine.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Messages reach the components whether the object is active or not, and a missing
            // receiver is skipped silently. Unity sends no messages to inactive objects and by
            // default reports an error when nothing receives one.
            foreach (var c in components.ToArray())
            {
                var m = Engine.Method(c.GetType(), methodName, value == null ? 0 : 1) ?? Engine.Method(c.GetType(), methodName, 1);
                if (m == null || !(c is MonoBehaviour b)) continue;
                var result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
        }

        /// <summary>Finds an active object by name, or by a path from a root ("UI_Root/Camera/Anchor/...").</summary>
        public static GameObject Find(string name)
        {
            var parts = name.Trim('/').Split(new[] { '/' }, 2);
            foreach (var go in Engine.objects.Where(o => !o.destroyed && o.activeInHierarchy))
            {
                if (parts.Length == 1 ? go.name == name : go.transform.parent == null && go.name == parts[0])
                {
                    var t = parts.Length == 1 ? go.transform : go.transform.Find(parts[1]);
                    if (t && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }

        internal void DestroyTree()
        {
            foreach (var t in transform.Tree().ToList())
            {
                t.gameObject.destroyed = true;
                foreach (var c in t.gameObject.components) c.destroyed = true;
                Engine.objects.Remove(t.gameObject);
            }
            transform.parent = null;
        }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            // The copy keeps the source's name, whereas Unity appends "(Clone)".
            var copy = new GameObject(name) { activeSelf = parent == null ? false : activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.localEulerAngles = transform.localEulerAngles;
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType());
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in transform.children.ToList()) child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        internal bool awoken, started;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() where T : class => gameObject.GetComponents<T>();
        public T[] GetComponentsInChildren<T>() where T : class => gameObject.GetComponentsInChildren<T>();
        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Engine.Method(GetType(), methodName, value == null ? 0 : 1);
            return StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }));
        }
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Repeat { owner = this, method = Engine.Method(GetType(), methodName, 0), due = Engine.clock + time, rate = repeatRate });
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>Setting the parent keeps the world position, as Unity does.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        /// <summary>World position: the parents' positions added up (the stand-in ignores rotation and scale).</summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Finds a child, active or not, by name or by a path of child names.</summary>
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
                if ((t = t.children.FirstOrDefault(c => c.name == part)) == null) return null;
            return t;
        }

        internal Transform Root() => parentTransform == null ? this : parentTransform.Root();
        internal IEnumerable<Transform> Tree() => new[] { this }.Concat(children.ToList().SelectMany(c => c.Tree()));
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal IEnumerator routine; internal MonoBehaviour owner; internal double resumeAt; internal int resumeFrame; internal bool done; }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

    /// <summary>The host's part: it advances frames, delivers touches and queued messages.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        static readonly List<Action> nextFrame = new List<Action>();
        static int frame;
        /// <summary>Scaled and unscaled time, kept in double so that many small frames add up exactly enough.</summary>
        internal static double clock, realClock;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal sealed class Repeat { public MonoBehaviour owner; public MethodInfo method; public double due, rate; }

        /// <summary>Advances one frame by the given seconds: queued messages, Start, Update, due invokes and
        /// coroutines. The touches are held down (phase Began) during this frame only.</summary>
        public static void Frame(float seconds, params Vector2[] touches)
        {
            frame++;
            realClock += seconds;
            Time.realtimeSinceStartup = (float)realClock;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            Input.touches = touches.Select(p => new Touch { phase = TouchPhase.Began, position = p }).ToArray();
            var messages = nextFrame.ToList();
            nextFrame.Clear();
            foreach (var m in messages) m();
            foreach (var b in Live().Where(b => !b.started).ToList())
                if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed)
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
                }
            foreach (var b in Live().Where(b => b.started).ToList())
                if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) Call(b, "Update");
            foreach (var r in invokes.ToList())
                while (r.owner && r.owner.gameObject.activeInHierarchy && invokes.Contains(r) && r.due <= clock)
                {
                    r.due = r.rate > 0 ? r.due + r.rate : double.MaxValue;
                    r.method.Invoke(r.owner, null);
                }
            invokes.RemoveAll(r => !r.owner);
            foreach (var c in routines.ToList())
                if (!c.done && c.resumeAt <= clock && c.resumeFrame <= frame) Step(c);
            routines.RemoveAll(c => c.done || !c.owner || !c.owner.gameObject.activeInHierarchy);
            Input.touches = new Touch[0];
        }

        /// <summary>Queues an action for the start of the next frame (how messages from the phone arrive).</summary>
        public static void NextFrame(Action action) => nextFrame.Add(action);

        /// <summary>Empties the scene and the clock, as a fresh start of the engine.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) go.DestroyTree();
            routines.Clear(); invokes.Clear(); nextFrame.Clear();
            clock = realClock = 0; Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0; Time.timeScale = 1;
            Application.loadedLevelName = null;
            PlayerPrefs.Unload();
        }

        static IEnumerable<MonoBehaviour> Live() => objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken);

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            Step(c);
            if (!c.done) routines.Add(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) { c.done = true; return; }
            c.resumeAt = c.routine.Current is WaitForSeconds w ? clock + w.seconds : clock;
            c.resumeFrame = frame + 1;
        }

        internal static void Wake(Component c)
        {
            c.awoken = true;
            Call(c, "Awake");
            Call(c, "Main");
            if (c is Behaviour b && b.enabled && !c.destroyed) Call(c, "OnEnable");
        }

        /// <summary>Calls Awake where still due, then OnEnable or OnDisable on each object whose active state the change flips.</summary>
        internal static void ChangeActive(GameObject root, Action change)
        {
            var before = root.transform.Tree().ToDictionary(t => t.gameObject, t => t.gameObject.activeInHierarchy);
            change();
            var woken = new HashSet<GameObject>(before.Where(p => p.Value).Select(p => p.Key));
            foreach (var p in before.Where(p => p.Value && !p.Key.activeInHierarchy))
                foreach (var b in p.Key.components.OfType<Behaviour>().Where(b => b.awoken && b.enabled).ToList()) Call(b, "OnDisable");
            Activate(root, woken);
        }

        internal static void Activate(GameObject root, HashSet<GameObject> alreadyActive)
        {
            foreach (var t in root.transform.Tree().ToList())
                if (t.gameObject.activeInHierarchy && !alreadyActive.Contains(t.gameObject))
                    foreach (var c in t.gameObject.components.ToList())
                        if (!c.awoken) Wake(c);
                        else if (c is Behaviour b && b.enabled) Call(b, "OnEnable");
        }

        internal static object Call(Component c, string name)
        {
            var m = Method(c.GetType(), name, 0);
            return m?.Invoke(c, null);
        }

        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = m;
        }

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour)) yield return f;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        /// <summary>Scaled game time: what WaitForSeconds and InvokeRepeating count in.</summary>
        public static float time;
        /// <summary>Unscaled time since the start.</summary>
        public static float realtimeSinceStartup;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch { public TouchPhase phase; public Vector2 position; }

    public static class Input
    {
        internal static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public struct Resolution { public int width, height, refreshRate; }
    public static class Screen
    {
        /// <summary>
        /// A single fixed 1280×720 entry, whatever the screen, whereas Unity lists the display's
        /// supported modes.
        /// </summary>
        public static Resolution[] resolutions => new[] { new Resolution { width = 1280, height = 720, refreshRate = 60 } };
    }

    public static class Application
    {
        public static string loadedLevelName;
        /// <summary>Records the level and removes every object not kept by DontDestroyOnLoad.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            // Nothing of the named level is built: the stub only destroys objects, and does so at
            // once, while Unity finishes a level load on a later frame.
            foreach (var go in Engine.objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToList()) go.DestroyTree();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        /// <summary>An int in [min, max): the max is excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
        /// <summary>
        /// The max is never returned here, whereas Unity's float Range can also return the max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    /// <summary>Plays no sound: it is playing for the clip's length (unscaled time) after Play.</summary>
    public class AudioSource : Behaviour
    {
        float startedAt = float.NegativeInfinity;
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying => clip && Time.realtimeSinceStartup - startedAt < clip.length;
        public void Play() => startedAt = Time.realtimeSinceStartup;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play always returns true and isPlaying never turns false again, whereas Unity returns
        /// false when there is no clip to play and stops reporting playing when the clip ends.
        /// </summary>
        public bool Play() => isPlaying = true;
    }

    public class Texture2D : Object { }

    public class Collider : Component { }
    /// <summary>An axis-aligned box around the object's position (centre and size; rotation and scale ignored).</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Transform transform => collider ? collider.transform : null;
    }

    public static class Physics
    {
        /// <summary>Hits the nearest box collider of an active object along the ray.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var best = float.MaxValue;
            foreach (var box in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()))
            {
                var c = box.transform.position + box.center;
                float near = float.MinValue, far = float.MaxValue;
                var hit = true;
                for (var axis = 0; axis < 3 && hit; axis++)
                {
                    float o = origin[axis], d = direction[axis], lo = c[axis] - box.size[axis] / 2, hi = c[axis] + box.size[axis] / 2;
                    if (Math.Abs(d) < 1e-9) { hit = o >= lo && o <= hi; continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                    hit = near <= far && far >= 0;
                }
                // A ray that starts inside a box hits it at distance 0, whereas Unity raycasts do
                // not detect colliders that contain the ray's origin.
                var distance = Math.Max(near, 0);
                if (hit && distance < best) { best = distance; hitInfo = new RaycastHit { collider = box, distance = distance }; }
            }
            return hitInfo.collider;
        }
    }
}
