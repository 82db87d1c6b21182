// Stand-in for the Unity engine, not Unity itself: objects, components and the scene graph.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>A prefab from Resources.Load is built afresh, named "prefab(Clone)", and its Awake runs at once.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject prefab = original as GameObject;
            // Only a prefab registered with the stub can be cloned here, so a scene object or
            // component throws. Unity clones any object and throws only for null.
            if (ReferenceEquals(prefab, null) || prefab.builder == null) throw new ArgumentException("The Object you want to instantiate is null or no prefab.");
            GameObject clone = new GameObject(prefab.name + "(Clone)");
            Engine.Build(() => prefab.builder(clone));
            return clone;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.toDestroy.Add(obj);
        }

        internal virtual void Kill() { destroyed = true; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Action<GameObject> builder;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene) Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }

        /// <summary>Host side: adds a component; public strings left null start as "" and public arrays left
        /// null start empty, as Unity's serializer does for scene and prefab objects.</summary>
        public T AddComponent<T>() where T : Component
        {
            if (typeof(Transform).IsAssignableFrom(typeof(T)) && components.Count > 0)
            {
                components.RemoveAt(0);
                T rect = Activator.CreateInstance<T>();
                rect.gameObject = this;
                components.Insert(0, rect);
                return rect;
            }
            T c = Activator.CreateInstance<T>();
            c.gameObject = this;
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
                if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            }
            components.Add(c);
            if (components.Count > 1) Engine.Added(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (!c.destroyed && c is T t) return t;
            return null;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => !o.destroyed && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array here, and null in FindGameObjectWithTag,
            // whereas Unity throws.
            return Engine.objects.Where(o => !o.destroyed && o.tag == tag).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => !o.destroyed && o.tag == tag);
        }

        internal override void Kill()
        {
            if (destroyed) return;
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children.ToList()) child.gameObject.Kill();
            if (transform.parent != null) transform.parent.children.Remove(transform);
            Engine.coroutines.RemoveAll(co => co.owner.gameObject == this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// The stub engine runs Start, Update and LateUpdate without checking this flag, unlike
        /// Unity, which skips them for a disabled script.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield now; it ends with its object.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = this, routine = routine };
            co.Step();
            if (!co.done) Engine.coroutines.Add(co);
            return co;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        /// <summary>
        /// worldPositionStays is ignored, and children don't move with their parent because
        /// positions here are world positions only. Unity keeps a child's local position relative
        /// to its parent.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
        }

        public void Translate(Vector3 translation) { position = position + translation; }
    }

    /// <summary>
    /// It has none of Unity's anchor or size members and acts as a plain Transform.
    /// </summary>
    public class RectTransform : Transform
    {
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal bool done;

        internal void Step()
        {
            if (done || Engine.time < resumeAt) return;
            if (owner.destroyed) { done = true; return; }
            try
            {
                if (!routine.MoveNext()) { done = true; return; }
            }
            catch (Exception e) { done = true; Debug.LogException(e); return; }
            resumeAt = Engine.time + (routine.Current is WaitForSeconds w ? w.seconds : Engine.FrameStep / 2);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
