// Stand-in for the Unity engine, not Unity itself: values, resources, input, time and the plain components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        // As in Unity, positions closer than 1e-5 count as equal.
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1); } }
        public static Color cyan { get { return new Color(0, 1, 1); } }
    }

    public static class Time
    {
        public static float deltaTime { get { return Engine.FrameStep; } }
    }

    public static class Input
    {
        /// <summary>The axis the host holds, 0 when none.</summary>
        public static float GetAxis(string axisName) { return Engine.axes.TryGetValue(axisName, out float v) ? v : 0f; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Engine.Output("Error: " + message); }
        public static void LogException(Exception e) { Engine.Output("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim()); }
    }

    public static class Application
    {
        /// <summary>The folder the host sets for savegames.</summary>
        public static string persistentDataPath { get; set; } = ".";

        /// <summary>Switches scenes at the end of the frame; a name with no scene only logs an error.</summary>
        public static void LoadLevel(string name) { Engine.RequestScene(name); }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public static class Resources
    {
        /// <summary>A prefab the host registered under the path, else the text asset "path.json", else null.</summary>
        public static Object Load(string path)
        {
            GameObject prefab = Engine.Prefab(path);
            if (prefab != null) return prefab;
            string file = Path.Combine(Engine.ResourcesFolder, path + ".json");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        static readonly JsonSerializerOptions pretty = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
        public static string ToJson(object obj) { return ToJson(obj, false); }
        public static string ToJson(object obj, bool prettyPrint) { return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? pretty : options); }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() { }
    }

    public class Collider : Component { }

    public class Rigidbody : Component { }

    public class Rigidbody2D : Component { }

    public class Collision
    {
        public Transform transform;
        public Collider collider;
    }

    /// <summary>Reaches other colliders within radius plus their radius.</summary>
    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1f;
        public void SetAlpha(float value) { alpha = value; }
        public float GetAlpha() { return alpha; }
    }

    /// <summary>Int and bool parameters. The engine's clips are assets: the host gives each Animator the
    /// events its clips call, as "when transitionInt is set to N, call this method after these seconds".</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly List<(int value, float seconds, string method, object[] args)> clipEvents = new List<(int, float, string, object[])>();

        /// <summary>Host side: an animation event of the clip that plays while transitionInt is value.</summary>
        public void AddEvent(int value, float seconds, string method, params object[] args) { clipEvents.Add((value, seconds, method, args)); }

        public void SetInteger(string name, int value)
        {
            if (ints.TryGetValue(name, out int old) && old == value) return;
            ints[name] = value;
            if (name != "transitionInt") return;
            // A new clip plays: the events the old one had not reached yet are dropped.
            Engine.animationEvents.RemoveAll(e => e.animator == this);
            foreach (var e in clipEvents.Where(e => e.value == value))
                Engine.animationEvents.Add(new AnimationEvent { animator = this, due = Engine.time + e.seconds, method = e.method, args = e.args });
        }

        public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
        public void SetBool(string name, bool value) { bools[name] = value; }
    }
}
