// Stand-in for the Unity engine's built-in components and assets that the scripts use: Camera,
// Rigidbody (moved each frame by its velocity, forces and gravity; entering a BoxCollider sends
// OnCollisionEnter to its scripts, with no bounce), Collider and BoxCollider, Collision,
// Animator (stores what it is told), AudioSource, Renderer and Material, textures and sprites,
// LineRenderer, TrailRenderer, ParticleSystem and the legacy ParticleEmitter. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main;
        public bool orthographic;
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        Vector3 force;
        List<Collider> touching = new List<Collider>();

        /// <summary>A force for this frame, on a body of mass 1.</summary>
        public void AddForce(Vector3 f) { force += f; }

        /// <summary>Moves the body; a box it enters on the way gets OnCollisionEnter sent to this object's scripts.</summary>
        internal void Move(float dt)
        {
            if (isKinematic) { force = Vector3.zero; return; }
            velocity += (force + Physics.gravity) * dt;
            force = Vector3.zero;
            Vector3 from = transform.position;
            transform.position = from + velocity * dt;
            List<Collider> now = Physics.Touched(from, transform.position, gameObject);
            foreach (Collider c in now)
                if (!touching.Contains(c))
                    foreach (Component script in gameObject.components.ToArray())
                        if (script is MonoBehaviour) Host.Call(script, "OnCollisionEnter", new Collision { gameObject = c.gameObject });
            touching = now;
        }
    }

    /// <summary>What OnCollisionEnter is told: the object that was hit.</summary>
    public class Collision
    {
        public GameObject gameObject;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public Bounds bounds { get { return new Bounds(transform.position + center, Vector3.Scale(size, transform.lossyScale)); } }
    }

    /// <summary>Keeps the state it is told; no animation is played.</summary>
    public class Animator : Behaviour
    {
        public float speed = 1f;
        /// <summary>The state named in the last Play call.</summary>
        public string currentState;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>Every trigger set, in order.</summary>
        public readonly List<string> triggers = new List<string>();

        public void Play(string stateName) { currentState = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { currentState = stateName; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class AudioClip : Object { }

    /// <summary>Keeps what it plays; no sound is made.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;
        public int playCount;
        public void Play() { isPlaying = true; playCount++; }
        public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null) playCount++; lastOneShot = c; }
        public AudioClip lastOneShot;
    }

    public class Texture : Object
    {
        public virtual int width { get { return 0; } }
        public virtual int height { get { return 0; } }
    }

    public class Texture2D : Texture
    {
        readonly int w, h;
        public Texture2D(int width, int height) { w = width; h = height; }
        public override int width { get { return w; } }
        public override int height { get { return h; } }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Color color = Color.white;
        public void SetTexture(string property, Texture texture) { textures[property] = texture; }
        public Texture GetTexture(string property) { Texture t; return textures.TryGetValue(property, out t) ? t : null; }
        public void SetColor(string property, Color c) { if (property == "_Color") color = c; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>The renderer's own materials, as set up by the host.</summary>
        public Material[] materials = new Material[0];
        public Material material { get { return materials.Length > 0 ? materials[0] : null; } set { if (materials.Length == 0) materials = new Material[1]; materials[0] = value; } }
        internal override void ResetForCopy()
        {
            Material[] own = new Material[materials.Length];
            for (int i = 0; i < own.Length; i++) own[i] = materials[i] == null ? null : (Material)Instantiate(materials[i]);
            materials = own;
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public readonly List<Vector3> points = new List<Vector3>();
        public int positionCount { get { return points.Count; } set { SetVertexCount(value); } }
        public void SetVertexCount(int count)
        {
            while (points.Count > count) points.RemoveAt(points.Count - 1);
            while (points.Count < count) points.Add(Vector3.zero);
        }
        public void SetPosition(int index, Vector3 position) { if (index < points.Count) points[index] = position; }
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5f;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public struct Particle
    {
        public Vector3 position;
        public Vector3 velocity;
        public float energy;
    }

    /// <summary>The legacy emitter: holds the particles the host emits.</summary>
    public class ParticleEmitter : Component
    {
        public float maxEnergy = 1f;
        Particle[] current = new Particle[0];
        /// <summary>A copy of the live particles; set it back to apply changes. Particles with no energy left are gone.</summary>
        public Particle[] particles
        {
            get { return (Particle[])current.Clone(); }
            set { current = System.Array.FindAll(value, p => p.energy > 0); }
        }
        public int particleCount { get { return current.Length; } }
        public void Emit(Vector3 position, Vector3 velocity, float energy)
        {
            List<Particle> list = new List<Particle>(current);
            list.Add(new Particle { position = position, velocity = velocity, energy = energy });
            current = list.ToArray();
        }
    }
}
