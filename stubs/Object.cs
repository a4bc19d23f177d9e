// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): only what the game's scripts and the host call, in its plainest working form.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal int id = Engine.NextId();
        string _name;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return id; }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj)
                Engine.destroyQueue.Add(obj);
        }

        // Loaded objects of the type on active GameObjects.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.SceneComponents<T>().Where(o => (o as Component).gameObject.activeInHierarchy).ToArray();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // Marks the root of the object's tree to be kept even when the target is not a root;
            // Unity applies DontDestroyOnLoad only to root GameObjects and warns otherwise.
            go.transform.root.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            // Only a GameObject original is handled here: a component original gives null to Copy
            // and throws, while Unity clones that component's whole GameObject and returns the
            // copied component.
            var copy = Copy(original as GameObject, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform))
                    Remap(c, map);
            if (copy.activeSelf)
                Engine.Activated(copy);
            return copy as T;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            go.active = source.active;
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.rotation = source.transform.rotation;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (var component in source.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private and unserialized ones included;
                // Unity's Instantiate copies only serialized fields and leaves the rest at their
                // initial values.
                var c = (Component)component.MemberwiseClone();
                c.id = Engine.NextId();
                c.gameObject = go;
                c.AfterCopy();
                go.components.Add(c);
                Engine.components.Add(c);
                map[component] = c;
            }
            foreach (var child in source.transform.children.ToList())
                Copy(child.gameObject, go.transform, map);
            return go;
        }

        // Points every field that pointed into the original's tree at the copy's part.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out var n))
                        f.SetValue(c, n);
                    else if (value is Array array && !f.IsInitOnly)
                    {
                        var copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m))
                                copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep, isPrefab, seen;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        internal bool inScene { get { return !transform.root.gameObject.isPrefab && !destroyed; } }

        /// <summary>
        /// Deactivating sends nothing here, while Unity sends OnDisable to the scripts that become
        /// inactive.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy)
                Engine.Activated(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.components.Add(c);
            if (activeInHierarchy)
                Engine.Activate(c);
            return c;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An unknown tag just gives an empty array here; Unity throws when the tag is not
            // defined.
            return Engine.objects.Where(o => o.tag == tag && o.inScene && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        // Lets a copied component copy its own collections (Instantiate).
        internal virtual void AfterCopy() { }

        // Sent when its object becomes active in the hierarchy.
        internal virtual void OnActivated() { }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            // Setting it to false sends nothing here, unlike Unity, which sends OnDisable.
            set
            {
                bool was = _enabled;
                _enabled = value;
                if (!was && value && this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                    Engine.Send(mb, "OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override void AfterCopy() { awoken = started = false; }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }

        public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
