// Stand-in for Unity's engine services (Time, PlayerPrefs, Application, Debug, Input, the
// inspector attributes, WaitForSeconds) and its built-in components (Animator, Rigidbody,
// colliders, audio, materials and renderers, Camera, Physics): only the members that src/ calls.
// Physics is a ray test against boxes; nothing is simulated or rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public sealed class WaitForSeconds
    {
        // Counted in scaled time, so nothing waiting resumes at a time scale of 0.
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out int v) ? v : defaultValue;
        /// <summary>
        /// Prefs live only in memory in this stub and Host.Reset empties them, unlike Unity, which
        /// saves them between runs.
        /// </summary>
        public static void SetInt(string key, int value) => prefs[key] = value;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        /// <summary>
        /// Quit only logs here, unlike Unity, whose built player closes.
        /// </summary>
        public static void Quit() => Debug.Log("Quit");
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Write(message?.ToString() ?? "Null");
        public static void LogError(object message) => Host.Write("Error: " + message);
        /// <summary>
        /// Draws nothing in this stub; Unity draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined here, unlike Unity's KeyCode, which names every key (Escape is 27
        /// there too).
        /// </summary>
        Escape = 27,
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        internal static readonly List<Vector2> pendingTouches = new List<Vector2>(), touches = new List<Vector2>();
        internal static readonly HashSet<string> pendingButtons = new HashSet<string>(), buttons = new HashSet<string>();
        internal static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => new Touch { position = touches[index] };
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);

        internal static void BeginFrame()
        {
            touches.AddRange(pendingTouches);
            buttons.UnionWith(pendingButtons);
            keys.UnionWith(pendingKeys);
            pendingTouches.Clear();
            pendingButtons.Clear();
            pendingKeys.Clear();
        }

        internal static void Clear()
        {
            touches.Clear();
            buttons.Clear();
            keys.Clear();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class Animator : Behaviour
    {
        internal SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

        internal override Object Copy()
        {
            var copy = (Animator)base.Copy();
            copy.bools = new SortedDictionary<string, bool>(bools);
            return copy;
        }

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }

        public GameObject gameObject { get; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true after Play until Stop in this stub, unlike Unity, where it turns
        /// false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// PlayOneShot only logs the clip's name here, unlike Unity, which plays it.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + (clip ? clip.name : "null"));
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
    }

    public class Renderer : Component
    {
        // The renderer's own material copies; a scene gives every renderer at least one.
        public Material[] materials { get; set; } = { new Material() };

        internal override Object Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.materials = Array.ConvertAll(materials, m => (Material)m.Copy());
            return copy;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    /// <summary>A plain orthographic camera: a screen point is an offset of one unit a pixel from the camera.</summary>
    public class Camera : Behaviour
    {
        public static Camera main => Host.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() is Camera c && c.enabled)?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 pos) =>
            new Ray(transform.position + transform.rotation * new Vector3(pos.x, pos.y, 0), transform.rotation * Vector3.forward);
    }

    public static class Physics
    {
        /// <summary>The nearest box of an active, enabled BoxCollider that the ray enters.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            // Only BoxColliders are tested, only hitInfo.collider is set, and a box the ray starts
            // inside counts as hit at distance 0, unlike Unity, which tests every collider type,
            // fills point and distance, and skips colliders holding the origin.
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            foreach (GameObject o in Host.objects)
            {
                BoxCollider box = o.GetComponent<BoxCollider>();
                if (box == null || !box.enabled || !o.activeInHierarchy) continue;
                Quaternion inverse = o.transform.rotation.inverse;
                Vector3 start = inverse * (origin - (o.transform.position + o.transform.rotation * box.center));
                Vector3 dir = inverse * direction;
                float enter = Enter(start.x, dir.x, box.size.x, Enter(start.y, dir.y, box.size.y, Enter(start.z, dir.z, box.size.z, (0, float.PositiveInfinity)))).near;
                if (enter < nearest)
                {
                    nearest = enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        // Narrows the ray's span (near, far) to one slab of the box; an empty span has near = infinity.
        static (float near, float far) Enter(float start, float dir, float size, (float near, float far) span)
        {
            float half = size / 2;
            if (Math.Abs(dir) < 1e-9f)
                return Math.Abs(start) <= half ? span : (float.PositiveInfinity, 0);
            float t1 = (-half - start) / dir, t2 = (half - start) / dir;
            float near = Math.Max(span.near, Math.Min(t1, t2)), far = Math.Min(span.far, Math.Max(t1, t2));
            return near <= far ? (near, far) : (float.PositiveInfinity, 0);
        }
    }
}
