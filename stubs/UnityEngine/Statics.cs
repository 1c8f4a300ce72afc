// Stand-in for the Unity engine's global services that the scripts read: Time, Screen, Input (set
// by the host), PlayerPrefs (kept in memory), Debug (printed and kept), Application, Resources
// (serves what the host registers), Physics (Linecast against the scene's box colliders), WWW (no
// network: every address gives a blank placeholder texture) and the attributes and enums used.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public enum KeyCode { None = 0, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9 }

    /// <summary>The host presses and releases buttons and keys and moves the pointer; the down and up
    /// edges last one frame.</summary>
    public static class Input
    {
        static readonly HashSet<string> keysDown = new HashSet<string>();
        static readonly HashSet<int> buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();
        static readonly List<Touch> touches = new List<Touch>();
        public static Vector3 mousePosition;

        public static void PressMouse(int button, Vector2 position) { mousePosition = position; buttonsDown.Add(button); }
        public static void ReleaseMouse(int button, Vector2 position) { mousePosition = position; buttonsUp.Add(button); }
        public static void PressKey(string key) { keysDown.Add(key.ToLowerInvariant()); }
        /// <summary>The touches of the next frame.</summary>
        public static void SetTouches(params Touch[] current) { touches.Clear(); touches.AddRange(current); }

        public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return buttonsUp.Contains(button); }
        public static bool GetKeyDown(string key) { return keysDown.Contains(key.ToLowerInvariant()); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        static string KeyName(KeyCode key)
        {
            if (key >= KeyCode.Alpha0 && key <= KeyCode.Alpha9) return ((int)key - (int)KeyCode.Alpha0).ToString();
            return key.ToString();
        }

        internal static void EndFrame() { keysDown.Clear(); buttonsDown.Clear(); buttonsUp.Clear(); touches.Clear(); }
        internal static void Clear() { EndFrame(); mousePosition = Vector3.zero; }
    }

    /// <summary>Saved values, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        /// <summary>Every message logged in this run, for the host to read.</summary>
        public static readonly List<string> logs = new List<string>();
        public static void Log(object message) { Write("" + message); }
        public static void LogWarning(object message) { Write("Warning: " + message); }
        public static void LogError(object message) { Write("Error: " + message); }
        static void Write(string line) { logs.Add(line); }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
        /// <summary>The level the scripts asked for last, by Application.LoadLevel.</summary>
        public static string loadedLevelName;
        public static void LoadLevel(string name) { loadedLevelName = name; }
        internal static void Reset() { platform = RuntimePlatform.Android; internetReachability = NetworkReachability.NotReachable; loadedLevelName = null; }
    }

    /// <summary>Serves what the host registers under a path, as a project's Resources folders would;
    /// an unknown path gives null, as in Unity.</summary>
    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> assets = new List<KeyValuePair<string, Object>>();
        public static void Register(string path, Object asset) { asset.name = path.Substring(path.LastIndexOf('/') + 1); assets.Add(new KeyValuePair<string, Object>(path, asset)); }
        internal static void Clear() { assets.Clear(); }

        public static Object Load(string path)
        {
            foreach (KeyValuePair<string, Object> a in assets) if (a.Key == path) return a.Value;
            return null;
        }
        public static Object Load(string path, Type type)
        {
            foreach (KeyValuePair<string, Object> a in assets) if (a.Key == path && type.IsInstanceOfType(a.Value)) return a.Value;
            return null;
        }
        /// <summary>Everything registered directly in the folder, in the order registered.</summary>
        public static Object[] LoadAll(string folder)
        {
            List<Object> found = new List<Object>();
            foreach (KeyValuePair<string, Object> a in assets)
                if (a.Key.StartsWith(folder.TrimEnd('/') + "/") && a.Key.IndexOf('/', folder.TrimEnd('/').Length + 1) < 0) found.Add(a.Value);
            return found.ToArray();
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>The first box collider the segment from start to end enters.</summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (KeyValuePair<BoxCollider, float> hit in Crossed(start, end))
            {
                if (hit.Value < best)
                {
                    best = hit.Value;
                    hitInfo.point = start + (end - start) * hit.Value;
                    hitInfo.distance = (end - start).magnitude * hit.Value;
                    hitInfo.collider = hit.Key;
                }
            }
            return best <= 1f;
        }

        /// <summary>The enabled box colliders of other objects that the segment from start to end touches.</summary>
        internal static List<Collider> Touched(Vector3 start, Vector3 end, GameObject self)
        {
            List<Collider> list = new List<Collider>();
            foreach (KeyValuePair<BoxCollider, float> hit in Crossed(start, end))
                if (hit.Key.gameObject != self) list.Add(hit.Key);
            return list;
        }

        /// <summary>The enabled box colliders of active objects that the segment enters, each with where it enters (0 to 1).</summary>
        static IEnumerable<KeyValuePair<BoxCollider, float>> Crossed(Vector3 start, Vector3 end)
        {
            foreach (GameObject o in Host.objects.ToArray())
            {
                if (!o.activeInHierarchy) continue;
                BoxCollider box = o.GetComponent<BoxCollider>();
                float t;
                if (box != null && box.enabled && Enter(box.bounds, start, end, out t)) yield return new KeyValuePair<BoxCollider, float>(box, t);
            }
        }

        static bool Enter(Bounds b, Vector3 p, Vector3 q, out float enter)
        {
            float t0 = 0, t1 = 1;
            float[] s = { p.x, p.y, p.z }, d = { q.x - p.x, q.y - p.y, q.z - p.z };
            float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
            enter = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f) { if (s[i] < lo[i] || s[i] > hi[i]) return false; continue; }
                float a = (lo[i] - s[i]) / d[i], c = (hi[i] - s[i]) / d[i];
                if (a > c) { float x = a; a = c; c = x; }
                t0 = Math.Max(t0, a);
                t1 = Math.Min(t1, c);
                if (t0 > t1) return false;
            }
            enter = t0;
            return true;
        }
    }

    /// <summary>There is no network here: any address finishes at once with a blank placeholder texture; Dispose has nothing to release.</summary>
    public class WWW : YieldInstruction
    {
        public readonly string url;
        public WWW(string url) { this.url = url; }
        public Texture2D texture { get { return new Texture2D(8, 8); } }
        public void Dispose() { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
