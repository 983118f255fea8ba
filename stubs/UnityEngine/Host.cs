// Stand-in for the Unity player loop, and the controls that the example host and the tests use to
// play Unity's part: reset, build list, frames, scene wiring, input and a plain dump of the state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 1f / 60;

        /// <summary>Every line that Debug.Log, print and the stand-ins wrote, oldest first.</summary>
        public static readonly List<string> Log = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Call> calls = new List<Call>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<string> scenes = new List<string>();
        internal static int activeScene = -1, pendingScene = -1, frame;
        internal static double time;

        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; public int frame; }
        internal class Call { public MonoBehaviour owner; public string method; public double due; }

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray()) DestroyNow(o);
            routines.Clear();
            calls.Clear();
            doomed.Clear();
            scenes.Clear();
            Log.Clear();
            PlayerPrefs.prefs.Clear();
            Input.Clear();
            AdsManager.Instance = null;
            activeScene = pendingScene = -1;
            frame = 0;
            time = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
        }

        /// <summary>The build list, as in Unity's build settings; the first scene is the active one.</summary>
        public static void SetScenes(params string[] names)
        {
            scenes.Clear();
            scenes.AddRange(names);
            activeScene = names.Length > 0 ? 0 : -1;
        }

        /// <summary>Runs frames of 1/60 s for that many seconds.</summary>
        public static void Run(float seconds)
        {
            // Each frame advances exactly 1/60 s before scaling, unlike Unity, which measures real
            // frame time; wait 0.5 runs 30 frames, and any shorter wait still runs one.
            int count = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Touch(float x, float y) => Input.pendingTouches.Add(new Vector2(x, y));
        public static void Press(string button) => Input.pendingButtons.Add(button);
        public static void Key(KeyCode key) => Input.pendingKeys.Add(key);

        /// <summary>Fills the serialized fields that are still null, as a scene would.</summary>
        public static void Wire(MonoBehaviour script)
        {
            for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(script) != null) continue;
                    string name = script.name + "." + f.Name;
                    Type type = f.FieldType;
                    object value =
                        type == typeof(string) ? "" :
                        type == typeof(GameObject) ? new GameObject(name) :
                        type == typeof(Transform) ? new GameObject(name).transform :
                        typeof(Component).IsAssignableFrom(type) ? new GameObject(name).AddComponent(type) :
                        type == typeof(AudioClip) ? new AudioClip { name = name } :
                        type == typeof(Texture) ? new Texture { name = name } : null;
                    if (value != null) f.SetValue(script, value);
                }
            }
        }

        /// <summary>One line of what a player would see of an object and its components.</summary>
        public static string Describe(GameObject o)
        {
            var s = new StringBuilder($"{o.name}: {(o.activeInHierarchy ? "active" : "inactive")} tag={o.tag} position={o.transform.position} rotation={o.transform.eulerAngles}");
            foreach (Component c in o.components.Where(c => !(c is Transform)))
            {
                s.Append($"\n  {c.GetType().Name}");
                if (c is Behaviour b && !b.enabled) s.Append(" disabled");
                string state = c switch
                {
                    UI.Text text => $"text=\"{text.text}\"",
                    UI.Image image => $"fillAmount={image.fillAmount:0.###}",
                    Animator animator => string.Join(" ", animator.bools.Select(p => $"{p.Key}={p.Value}")),
                    Rigidbody body => $"isKinematic={body.isKinematic}",
                    AudioSource audio => $"playing={audio.isPlaying}",
                    Collider collider => $"enabled={collider.enabled}",
                    Renderer renderer => $"mainTexture={renderer.materials[0].mainTexture?.name ?? "none"} mainTextureOffset={renderer.materials[0].mainTextureOffset}",
                    _ => string.Join(" ", c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
                        .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string))
                        .Select(f => $"{f.Name}={f.GetValue(c)}")),
                };
                if (state.Length > 0) s.Append(' ').Append(state);
            }
            return s.ToString();
        }

        public static IReadOnlyDictionary<string, int> Prefs => PlayerPrefs.prefs;

        internal static void Write(string line)
        {
            Log.Add(line);
            Console.WriteLine(line);
        }

        static void Frame()
        {
            frame++;
            Input.BeginFrame();
            Time.deltaTime = FrameTime * Time.timeScale;
            time += Time.deltaTime;

            // Turning an object on during Awake wakes its scripts at once, as in Unity.
            for (bool woke = true; woke;)
            {
                woke = false;
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (!b.awoken && b.gameObject.activeInHierarchy)
                    {
                        b.awoken = woke = true;
                        Message(b, "Awake");
                    }
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.awoken && !b.started && Live(b))
                {
                    b.started = true;
                    Message(b, "Start");
                }
            }
            // Frame sends no FixedUpdate, unlike Unity's loop, which calls it on a fixed timestep.
            Pass("Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.frame < frame && time + 1e-5 >= r.due && routines.Contains(r)) Step(r);
            }
            foreach (Call c in calls.ToArray())
            {
                if (time + 1e-5 < c.due) continue;
                calls.Remove(c);
                if (c.owner.destroyed) continue;
                if (FindMethod(c.owner.GetType(), c.method) == null)
                    Debug.LogError($"Trying to Invoke method: {c.owner.GetType().Name}.{c.method} couldn't be called.");
                else
                    Message(c.owner, c.method);
            }
            Pass("LateUpdate");

            foreach (Object o in doomed.ToArray()) DestroyNow(o);
            doomed.Clear();
            // Switching scenes here only destroys the objects whose root isn't kept and logs the
            // new name; Unity also builds the new scene's objects.
            if (pendingScene >= 0)
            {
                foreach (GameObject o in objects.ToArray())
                {
                    Transform root = o.transform;
                    while (root.parent != null) root = root.parent;
                    if (!root.gameObject.keep) DestroyNow(o);
                }
                activeScene = pendingScene;
                pendingScene = -1;
                Write("Loaded scene " + scenes[activeScene]);
            }
            // Touches, buttons and keys last one frame, so Input.GetKey reports a key as held for
            // that frame only, unlike Unity, where it stays true while the key is down.
            Input.Clear();
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        static void Pass(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && Live(b)) Message(b, message);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Calls a message on a script if it has it; an exception is logged and play goes on.</summary>
        internal static void Message(MonoBehaviour b, string name, object arg = null)
        {
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null) return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException, b.GetType().Name + "." + name);
            }
        }

        static void LogException(Exception e, string where) => Debug.LogError($"{e.GetType().Name} in {where}: {e.Message}");

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                return null;
            }
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        static void Step(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e, r.owner.GetType().Name + " coroutine");
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.due = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }

        internal static void StopRoutines(GameObject o)
        {
            routines.RemoveAll(r => r.owner.gameObject == o);
            foreach (Transform child in o.transform.children) StopRoutines(child.gameObject);
        }

        internal static void Destroy(Object o)
        {
            if (o && !doomed.Contains(o)) doomed.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            if (o is GameObject go)
            {
                objects.Remove(go);
                foreach (Component c in go.components) c.destroyed = true;
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                go.transform.SetParent(null);
            }
            else
            {
                ((Component)o).gameObject.components.Remove((Component)o);
            }
            routines.RemoveAll(r => r.owner.destroyed);
        }

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = Clone(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // References inside the copied hierarchy point at the copies, as in Unity.
            foreach (Component c in map.Values.OfType<Component>())
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v != null && !f.FieldType.IsValueType && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
                    }
                }
            }
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.SetParent(parent);
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.Copy();
                clone.gameObject = copy;
                // An instantiated copy gets Awake and Start only on the next frame here, unlike
                // Unity, which calls Awake during Instantiate.
                if (clone is MonoBehaviour b) b.awoken = b.started = false;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform, map);
            return copy;
        }
    }
}
