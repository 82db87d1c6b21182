// Stand-in for the Unity engine, not Unity itself: the loop that Unity runs around the scripts.
// The host program registers scenes and prefabs, loads a scene, holds input and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static List<Component> building;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AnimationEvent> animationEvents = new List<AnimationEvent>();
        internal static readonly HashSet<Object> toDestroy = new HashSet<Object>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static string activeScene = "";
        internal static string pendingScene;
        internal static float time;

        /// <summary>Folder that Resources.Load reads "path.json" from.</summary>
        public static string ResourcesFolder = "Resources";
        /// <summary>What Debug.Log prints goes here.</summary>
        public static Action<string> Output = Console.WriteLine;
        public static float FrameStep = 1f / 60f;

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        public static void RegisterPrefab(string path, Action<GameObject> build)
        {
            GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
            prefab.builder = build;
            prefabs[path] = prefab;
        }

        internal static GameObject Prefab(string path) { return prefabs.TryGetValue(path, out GameObject p) ? p : null; }

        public static void SetAxis(string axis, float value) { axes[axis] = value; }

        public static string ActiveScene { get { return activeScene; } }

        /// <summary>How many scenes were loaded so far.</summary>
        public static int SceneLoads { get; private set; }

        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        /// <summary>Removes every object of the current scene and builds the named one, as a scene load does.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject o in objects.ToList()) o.Kill();
            objects.Clear(); components.Clear(); coroutines.Clear(); animationEvents.Clear(); touching.Clear(); toDestroy.Clear();
            activeScene = name;
            SceneLoads++;
            Build(scenes[name]);
        }

        internal static void RequestScene(string name)
        {
            if (scenes.ContainsKey(name)) pendingScene = name;
            else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
        }

        // The whole scene or prefab is built first, then Awake runs on each of its components.
        internal static void Build(Action build)
        {
            List<Component> outer = building;
            List<Component> made = building = new List<Component>();
            try { build(); }
            finally { building = outer; }
            foreach (Component c in made) Call(c, "Awake");
        }

        internal static void Added(Component c)
        {
            components.Add(c);
            if (building != null) building.Add(c); else Call(c, "Awake");
        }

        /// <summary>Runs one frame: Start where due, triggers, Update, coroutines, animation events, LateUpdate, then destroys and scene loads.</summary>
        public static void Frame()
        {
            time += FrameStep;
            for (List<Component> due; (due = components.Where(c => c is MonoBehaviour m && !m.started && !c.destroyed).ToList()).Count > 0;)
                foreach (Component c in due) { ((MonoBehaviour)c).started = true; Call(c, "Start"); }
            Triggers();
            foreach (Component c in components.ToList()) if (!c.destroyed && c is MonoBehaviour m && m.started) Call(c, "Update");
            foreach (Coroutine co in coroutines.ToList()) co.Step();
            coroutines.RemoveAll(co => co.done);
            foreach (AnimationEvent e in animationEvents.Where(e => e.due <= time + 0.0001f).ToList())
            {
                // An event whose clip was left meanwhile is gone from the list.
                if (animationEvents.Remove(e) && !e.animator.destroyed) foreach (Component c in e.animator.gameObject.components.ToList()) Call(c, e.method, e.args);
            }
            foreach (Component c in components.ToList()) if (!c.destroyed && c is MonoBehaviour m && m.started) Call(c, "LateUpdate");
            foreach (Object o in toDestroy.ToList()) o.Kill();
            toDestroy.Clear();
            objects.RemoveAll(o => o.destroyed);
            components.RemoveAll(c => c.destroyed);
            if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadScene(s); }
        }

        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / FrameStep); i < n; i++) Frame();
        }

        // OnTriggerEnter2D / OnTriggerExit2D go to both objects when they come within reach or leave it;
        // as in Unity, only where one of them has a Rigidbody2D and one collider is a trigger.
        static void Triggers()
        {
            List<Collider2D> all = components.OfType<Collider2D>().Where(c => !c.destroyed).ToList();
            foreach ((Collider2D, Collider2D) pair in touching.ToList())
                if (pair.Item1.destroyed || pair.Item2.destroyed) touching.Remove(pair);
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    Vector3 d = a.transform.position - b.transform.position;
                    bool near = Math.Sqrt(d.x * d.x + d.y * d.y) <= a.radius + b.radius;
                    if (near == touching.Contains((a, b))) continue;
                    string message = near ? "OnTriggerEnter2D" : "OnTriggerExit2D";
                    if (near) touching.Add((a, b)); else touching.Remove((a, b));
                    foreach (Component c in a.gameObject.components.ToList()) Call(c, message, b);
                    foreach (Component c in b.gameObject.components.ToList()) Call(c, message, a);
                }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a script's message method by name, as Unity does, whether it is private or not and
        /// whether it takes the arguments or none; an exception is logged and the caller goes on.</summary>
        public static void Call(Component c, string name, params object[] args)
        {
            if (c.destroyed) return;
            Type t = c.GetType();
            if (!methods.TryGetValue((t, name), out MethodInfo m))
            {
                for (Type s = t; m == null && s != null && s != typeof(Component); s = s.BaseType)
                    m = s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
                methods[(t, name)] = m;
            }
            if (m == null) return;
            try
            {
                int n = m.GetParameters().Length;
                m.Invoke(c, n == 0 ? null : args.Take(n).ToArray());
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    internal class AnimationEvent
    {
        internal Animator animator;
        internal float due;
        internal string method;
        internal object[] args;
    }
}
