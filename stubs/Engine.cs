// Stand-in for the Unity engine (not Unity): objects, components, the script lifecycle and the
// frame loop, with only the members that the game's scripts and the example host call. Transforms
// keep world positions only; a parent matters for activation alone. Nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Only a GameObject is destroyed here, and at once; any other object is ignored. Unity
        /// also removes a component passed on its own and puts off the destruction until the end of
        /// the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null) return;
            if (go.activeInHierarchy) Engine.Deactivate(go);
            foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            go.transform.SetParent(null);
            Engine.Objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }

        /// <summary>Copies a GameObject and its components; the copy is named "name(Clone)".</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // A component given as the original is not handled here, since source is then null;
            // Unity also clones from a component and returns the matching component of the copy.
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.active = source.active;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // A shallow copy, and children are not copied: fields that point at the original's
                // own components still point there. Unity clones the whole hierarchy and repoints
                // such references to the copy.
                Component clone = c.Copy();
                clone.gameObject = copy;
                clone.awoken = clone.started = false;
                copy.components.Add(clone);
            }
            if (copy.activeInHierarchy && !Engine.building) Engine.Activate(copy);
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool kept;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy =>
            active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (Engine.building || was == activeInHierarchy) return;
            if (value) Engine.Activate(this); else Engine.Deactivate(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && !Engine.building) Engine.Wake(c);
            return c;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation = Quaternion.identity;
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.Schedule(this, methodName, time, repeatRate);

        public void CancelInvoke() => Engine.Invokes.RemoveAll(i => i.Owner == this);

        /// <summary>
        /// Returns nothing here; Unity's StartCoroutine returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);

        public void StartCoroutine(string methodName, object value) =>
            Engine.StartRoutine(this, (IEnumerator)Engine.Send(this, methodName, value), methodName);

        public void StopCoroutine(string methodName) =>
            Engine.Routines.RemoveAll(r => r.Owner == this && r.Name == methodName);

        public void StopAllCoroutines() => Engine.Routines.RemoveAll(r => r.Owner == this);
    }

    /// <summary>
    /// The host's side of the stand-in: scenes registered by name, the frame loop, key presses and
    /// a fresh start. Not part of Unity's API.
    /// </summary>
    public static class Engine
    {
        internal class Invocation { public MonoBehaviour Owner; public string Method; public double Due; public float Repeat; }
        internal class Routine { public MonoBehaviour Owner; public IEnumerator Body; public string Name; public int Frame; public double Until; }

        public const float FrameSeconds = 1f / 60f;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool QuitRequested;
        public static double ScaledTime, RealTime;
        public static string ActiveScene;
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        internal static readonly List<Routine> Routines = new List<Routine>();
        internal static bool building;
        internal static float deltaTime, timeScale = 1f;
        internal static KeyCode? keyPressed, keyDown;
        static string pendingScene;
        static AsyncOperation pendingOperation;
        static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Everything goes, kept objects too, as when the program starts again.</summary>
        public static void Reset()
        {
            foreach (GameObject go in Objects.ToArray()) Object.Destroy(go);
            Invokes.Clear();
            Routines.Clear();
            pendingScene = null;
            pendingOperation = null;
            QuitRequested = false;
            ScaledTime = RealTime = 0;
            timeScale = 1f;
            keyPressed = keyDown = null;
            PlayerPrefs.Reload();
        }

        public static GameObject Find(string name) => Objects.LastOrDefault(o => o.name == name);

        public static void PressKey(KeyCode key) => keyPressed = key;

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameSeconds); n > 0 && !QuitRequested; n--) Frame();
        }

        public static void Frame()
        {
            frame++;
            deltaTime = FrameSeconds * timeScale;
            ScaledTime += deltaTime;
            RealTime += FrameSeconds;
            keyDown = keyPressed;
            keyPressed = null;
            foreach (MonoBehaviour b in Live())
            {
                if (b.started || !Runs(b)) continue;
                b.started = true;
                Send(b, "Start");
            }
            // FixedUpdate runs exactly once a frame here, while Unity runs it on its fixed
            // timestep, zero or more times a frame.
            foreach (MonoBehaviour b in Live()) if (Runs(b) && b.started) Send(b, "FixedUpdate");
            foreach (GameObject go in Objects.ToArray())
                if (go.activeInHierarchy) go.GetComponent<Rigidbody2D>()?.Step(deltaTime);
            foreach (MonoBehaviour b in Live()) if (Runs(b) && b.started) Send(b, "Update");
            foreach (Invocation i in Invokes.ToArray())
            {
                if (!Invokes.Contains(i) || ScaledTime + 1e-6 < i.Due) continue;
                if (i.Repeat > 0f) i.Due += i.Repeat; else Invokes.Remove(i);
                Send(i.Owner, i.Method);
            }
            foreach (Routine r in Routines.ToArray())
            {
                if (!Routines.Contains(r) || r.Frame == frame || RealTime + 1e-6 < r.Until) continue;
                Step(r);
            }
            keyDown = null;
            if (pendingScene != null) LoadNow();
        }

        /// <summary>Loads a scene at once, as the host does at start.</summary>
        public static void Load(string scene)
        {
            pendingScene = scene;
            LoadNow();
        }

        internal static AsyncOperation RequestLoad(string scene)
        {
            pendingScene = scene;
            return pendingOperation = new AsyncOperation();
        }

        static void LoadNow()
        {
            string scene = pendingScene;
            AsyncOperation operation = pendingOperation;
            pendingScene = null;
            pendingOperation = null;
            foreach (GameObject go in Objects.ToArray()) if (!go.kept && go.transform.parent == null) Object.Destroy(go);
            ActiveScene = scene;
            int first = Objects.Count;
            // An unregistered name still clears the scene and leaves it empty; Unity logs an error
            // and keeps the current scene.
            if (Scenes.TryGetValue(scene, out Action build))
            {
                building = true;
                try { build(); } finally { building = false; }
            }
            else Debug.Log("Scene '" + scene + "' is not registered: an empty scene is loaded.");
            foreach (GameObject go in Objects.Skip(first).ToArray())
                if (go.activeInHierarchy) foreach (Component c in go.components.ToArray()) Wake(c);
            if (operation != null) operation.isDone = true;
        }

        static IEnumerable<MonoBehaviour> Live() =>
            Objects.ToArray().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

        static bool Runs(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        internal static void Wake(Component c)
        {
            if (c.destroyed) return;
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            Send(c, "OnEnable");
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) Wake(c);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) Activate(child.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c.awoken) Send(c, "OnDisable");
                Invokes.RemoveAll(i => i.Owner == c);
                Routines.RemoveAll(r => r.Owner == c);
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) Deactivate(child.gameObject);
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat)
        {
            Invokes.Add(new Invocation { Owner = owner, Method = method, Due = ScaledTime + time, Repeat = repeat });
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            Routine r = new Routine { Owner = owner, Body = body, Name = name };
            Routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            if (!r.Body.MoveNext())
            {
                Routines.Remove(r);
                return;
            }
            r.Frame = frame;
            // Only WaitForSecondsRealtime delays a routine here; any other yield resumes on the
            // next frame. A yielded AsyncOperation therefore does not wait until isDone, as it
            // does in Unity.
            r.Until = r.Body.Current is WaitForSecondsRealtime wait ? RealTime + wait.seconds : 0;
        }

        /// <summary>Calls a script message by name, whatever its access, as Unity does.</summary>
        public static object Send(object target, string method, params object[] args)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method + args.Length), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                methods[(type, method + args.Length)] = m;
            }
            if (m == null) return null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
