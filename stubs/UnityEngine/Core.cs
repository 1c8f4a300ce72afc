// Stand-in for the Unity engine's object model: Object (with Unity's null rules for destroyed
// objects), GameObject and its components, Transform, MonoBehaviour with its messages and
// coroutines, Instantiate and Destroy. The frame loop that calls the messages is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";
        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static implicit operator bool(Object o) { return Alive(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (!Alive(a) && !Alive(b)) return true;
            return ReferenceEquals(a, b) && Alive(a);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object && this == (Object)o; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        /// <summary>Marks the object destroyed at the end of the frame, or after delay seconds.</summary>
        public static void Destroy(Object obj, float delay) { if (obj) Host.ScheduleDestroy(obj, delay); }

        internal virtual void DestroyNow() { destroyed = true; }

        public static Object Instantiate(Object original) { return Cloner.Clone(original); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Cloner.Clone(original);
            Transform t = Cloner.TransformOf(copy);
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
        /// <summary>The first live, active component of the type in the scene.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject o in Host.objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Component c in o.components) if (c is T && !c.destroyed) return (T)(Object)c;
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelfFlag = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return activeSelfFlag && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool asset;
        internal void SetActiveQuietly(bool value) { activeSelfFlag = value; }

        /// <summary>Turning an object on wakes the components that have not woken yet.</summary>
        public void SetActive(bool value)
        {
            activeSelfFlag = value;
            if (value && activeInHierarchy) Host.WakeTree(this);
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            // The component's name is a copy taken here, so renaming the object later leaves its
            // components' names as they were, unlike Unity, where a component's name is always its
            // object's name and setting it renames the object.
            c.name = name;
            components.Add(c);
            if (activeInHierarchy) Host.Wake(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>Finds an active object by name, as Unity's GameObject.Find.</summary>
        public static GameObject Find(string name)
        {
            // Matches the whole name only, unlike Unity's GameObject.Find, which also reads a name
            // containing '/' as a path down the hierarchy; such a path finds nothing here unless
            // an object has that exact name.
            foreach (GameObject o in Host.objects) if (o.name == name && o.activeInHierarchy) return o;
            return null;
        }


        internal override void DestroyNow()
        {
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in components) c.destroyed = true;
            destroyed = true;
            transform.SetParent(null);
            Host.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        /// <summary>
        /// Destroying a Transform here destroys its whole object, unlike Unity, which refuses to
        /// destroy a Transform, logs an error and leaves the object alone.
        /// </summary>
        internal override void DestroyNow() { if (this is Transform) gameObject.DestroyNow(); else destroyed = true; }
        internal virtual void ResetForCopy() { }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        /// <summary>
        /// Enabling only wakes a script that has not woken yet; OnEnable and OnDisable are not sent
        /// here, by this setter or by SetActive, unlike Unity, which sends them each time a script
        /// or its object is turned on or off.
        /// </summary>
        public bool enabled { get { return enabledFlag; } set { enabledFlag = value; if (value && gameObject != null && gameObject.activeInHierarchy) Host.Wake(this); } }
        public bool isActiveAndEnabled { get { return enabledFlag && gameObject.activeInHierarchy; } }
        internal bool awoken, started;
        internal override void ResetForCopy() { awoken = false; started = false; }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal override void ResetForCopy() { children = new List<Transform>(); parentTransform = null; }
        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays) { position = p; rotation = r; }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentTransform == null ? local : parentTransform.TransformPoint(local);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                Vector3 v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                Vector3 s = parentTransform.lossyScale;
                localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
            }
        }
        public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float waitUntil;
        internal int lastStep;
        internal bool done;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            Host.coroutines.Add(c);
            Host.Step(c);
            return c;
        }
        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>Copies an object with its components and children, and points the copies' references
    /// into the copied tree, as Unity's Instantiate does.</summary>
    static class Cloner
    {
        internal static Transform TransformOf(Object o)
        {
            return o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
        }

        internal static Object Clone(Object original)
        {
            if (!(original is GameObject) && !(original is Component))
            {
                // A shallow copy: reference fields, such as a Material's texture table, stay
                // shared with the original, so a change made through one shows in the other,
                // unlike Unity's Instantiate, which gives an independent copy.
                Object plain = (Object)original.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                plain.name = original.name + "(Clone)";
                return plain;
            }
            GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<GameObject> made = new List<GameObject>();
            GameObject copy = CopyTree(source, map, made);
            copy.name = source.name + "(Clone)";
            foreach (GameObject g in made)
                foreach (Component c in g.components) Remap(c, map);
            if (copy.activeInHierarchy) Host.WakeTree(copy);
            return original is GameObject ? (Object)copy : (Object)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<object, object> map, List<GameObject> made)
        {
            GameObject copy = new GameObject(source.name);
            copy.SetActiveQuietly(source.activeSelf);
            map[source] = copy;
            made.Add(copy);
            copy.components.Clear();
            foreach (Component c in source.components)
            {
                if (c.destroyed) continue;
                // MemberwiseClone carries over every field, private and non-serialized ones
                // included, unlike Unity's Instantiate, which copies only serialized data; Remap
                // then repoints references into the new tree, but collections other than arrays
                // and generic lists, such as dictionaries, stay shared with the original.
                Component cc = (Component)c.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                cc.gameObject = copy;
                cc.ResetForCopy();
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map, made);
                childCopy.transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value == null || f.FieldType.IsValueType || value is string || value is Delegate) continue;
                    object mapped;
                    if (map.TryGetValue(value, out mapped)) { f.SetValue(c, mapped); continue; }
                    if (value is Array)
                    {
                        Array a = (Array)((Array)value).Clone();
                        for (int i = 0; i < a.Length; i++)
                            if (a.GetValue(i) != null && map.TryGetValue(a.GetValue(i), out mapped)) a.SetValue(mapped, i);
                        f.SetValue(c, a);
                    }
                    else if (value is IList && value.GetType().IsGenericType)
                    {
                        IList list = (IList)Activator.CreateInstance(value.GetType());
                        foreach (object item in (IList)value) list.Add(item != null && map.TryGetValue(item, out mapped) ? mapped : item);
                        f.SetValue(c, list);
                    }
                }
        }
    }
}
