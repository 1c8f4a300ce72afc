// Stand-in for the Unity player's frame loop. Unity itself calls the scripts' messages; here the
// host program (the example, or a test) calls Host.Frame or Host.RunFrames, which does the same:
// Awake when a component wakes, Start before its first Update, Update, coroutines, LateUpdate,
// the rigid bodies' motion, then the destroys that are due. Host.Reset empties the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The number of frames run so far.</summary>
        public static int frameCount;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Empties the scene, the saved prefs, the registered resources and the input, for a fresh start.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
            PlayerPrefs.DeleteAll();
            Resources.Clear();
            Input.Clear();
            Time.timeScale = 1f;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Camera.main = null;
            Screen.width = 1080;
            Screen.height = 1920;
            SceneManagement.SceneManager.Reset();
            Application.Reset();
            Debug.logs.Clear();
        }

        /// <summary>A prefab: an object kept out of the scene, to be registered with Resources or
        /// handed to a script, and copied by Instantiate. Its scripts do not wake; their copies do.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject o = new GameObject(name);
            o.asset = true;
            objects.Remove(o);
            return o;
        }

        /// <summary>Runs count frames of dt seconds each.</summary>
        public static void RunFrames(int count, float dt = 1f / 60f)
        {
            for (int i = 0; i < count; i++) Frame(dt);
        }

        /// <summary>Runs frames of dt until seconds of game time have passed.</summary>
        public static void RunSeconds(float seconds, float dt = 1f / 60f)
        {
            for (float t = 0; t < seconds; t += dt) Frame(dt);
        }

        /// <summary>One frame, with dt seconds of real time scaled by Time.timeScale.</summary>
        public static void Frame(float dt = 1f / 60f)
        {
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live) if (!b.started && b.isActiveAndEnabled && !b.destroyed) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in live) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToArray()) if (!c.done && Time.time >= c.waitUntil && frameCount > c.lastStep) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (MonoBehaviour b in live) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "LateUpdate");
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Rigidbody r in o.components.FindAll(c => c is Rigidbody)) r.Move(Time.deltaTime);
            foreach (KeyValuePair<Object, float> d in destroys.ToArray())
                if (Time.time >= d.Value) { destroys.Remove(d); d.Key.DestroyNow(); }
            Input.EndFrame();
        }

        /// <summary>Sends a message with one argument to every live script, as Unity sends OnApplicationPause.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour b in Live()) if (b.isActiveAndEnabled) Call(b, message, args);
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Component c in o.components) if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
            return list;
        }

        internal static void Wake(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || b.awoken || !(b is MonoBehaviour)) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        internal static void WakeTree(GameObject o)
        {
            if (!o.activeInHierarchy) return;
            foreach (Component c in o.components.ToArray()) Wake(c);
            foreach (Transform child in o.transform.children.ToArray()) WakeTree(child.gameObject);
        }

        /// <summary>Calls a message by name, whatever its visibility, as Unity does; a coroutine message is started.</summary>
        internal static void Call(Component target, string message, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), message, args.Length);
            if (m == null) return;
            object result = m.Invoke(target, args);
            if (result is IEnumerator && target is MonoBehaviour) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
        }

        static MethodInfo Find(Type type, string message, int argCount)
        {
            string key = type.FullName + "." + message + "/" + argCount;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == message && candidate.GetParameters().Length == argCount) { m = candidate; break; }
            methods[key] = m;
            return m;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        /// <summary>Runs a coroutine to its next yield and notes what it waits for.</summary>
        internal static void Step(Coroutine c)
        {
            c.lastStep = frameCount;
            GameObject owner = c.owner.gameObject;
            if (c.owner.destroyed || owner == null || !owner.activeInHierarchy) { c.done = true; return; }
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                if (!top.MoveNext()) { c.stack.Pop(); continue; }
                object y = top.Current;
                if (y is WaitForSeconds) { c.waitUntil = Time.time + ((WaitForSeconds)y).seconds; return; }
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                if (y is Coroutine) { c.stack.Push(WaitFor((Coroutine)y)); continue; }
                c.waitUntil = 0f;
                return;
            }
            c.done = true;
        }

        static IEnumerator WaitFor(Coroutine other)
        {
            while (!other.done) yield return null;
        }
    }
}
