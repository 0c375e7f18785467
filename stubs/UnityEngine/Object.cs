// Stand-in for the Unity engine (not Unity itself): objects, components, hierarchy and the
// Instantiate/Destroy rules that the game's scripts rely on. Host runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. A destroyed object compares equal to null, as in Unity.
    /// </summary>
    public class Object
    {
        static int nextId;
        internal readonly int id = ++nextId;
        internal bool destroyed;

        public virtual string name { get; set; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => id;

        /// <summary>
        /// Clones original's whole hierarchy; references inside it point to the clones. The clone
        /// gets Awake and OnEnable once it exists whole.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = Clone(source.transform, map).gameObject;
            clone.name = source.name + "(Clone)";
            foreach (var pair in map)
            {
                if (pair.Key is Component c && !(c is Transform))
                {
                    CopyFields(c, (Component)pair.Value, map);
                }
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (clone.activeInHierarchy)
            {
                Host.Enable(clone);
            }
            return (T)map[original];
        }

        static Transform Clone(Transform source, Dictionary<Object, Object> map)
        {
            GameObject from = source.gameObject;
            var go = new GameObject(from.name, source is RectTransform ? typeof(RectTransform) : null);
            go.tag = from.tag;
            go.active = from.active;
            go.transform.position = source.position;
            go.transform.rotation = source.rotation;
            map[from] = go;
            map[source] = go.transform;
            foreach (Component c in from.components.Skip(1))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType());
                copy.gameObject = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.children)
            {
                Clone(child, map).SetParent(go.transform);
            }
            return go.transform;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out Object inside))
                    {
                        value = inside;
                    }
                    f.SetValue(to, value);
                }
            }
        }

        /// <summary>
        /// Destroys a GameObject at the end of the frame, or once t more seconds have passed.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // Only a GameObject can be passed here. A Component throws InvalidCastException in
            // this stub, while Unity destroys just that component.
            Host.destroys.Add(((GameObject)obj, Time.time + t));
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool asset;

        public string tag = "Untagged";
        public Transform transform { get; }

        /// <summary>
        /// typeof(RectTransform) among the types gives the object a RectTransform.
        /// </summary>
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = types != null && types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && !destroyed
            && (ReferenceEquals(transform.parent, null) ? !asset : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            // Turning an object off sends no OnDisable here, unlike Unity.
            active = value;
            if (!was && activeInHierarchy)
            {
                Host.Enable(this);
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour b)
            {
                Host.Awake(b);
                Host.Send(b, "OnEnable");
            }
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;
    }

    public enum Space { World, Self }

    /// <summary>
    /// Keeps world positions; moving a transform moves its children. Local axes are taken as the
    /// world axes.
    /// </summary>
    public class Transform : Component
    {
        Vector3 world;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Quaternion rotation { get; set; }
        public int childCount => children.Count;

        public Vector3 position
        {
            get => world;
            set
            {
                Vector3 delta = value - world;
                world = value;
                foreach (Transform child in children)
                {
                    child.position += delta;
                }
            }
        }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Matches a direct child's name only, while Unity's Find also takes a slash-separated
        /// path.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);
        /// <summary>
        /// relativeTo is ignored and the move is always along world axes, while Unity moves along
        /// local axes for Space.Self.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += translation;
        public void Rotate(Vector3 eulers) => rotation = new Quaternion { eulerAngles = rotation.eulerAngles + eulers };
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
