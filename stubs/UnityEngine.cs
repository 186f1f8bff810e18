// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): not the
// engine, a plain replacement with the members the game's scripts call, and the player loop (Engine)
// that the host drives. What the engine and the platform would show goes to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        /// <summary>
        /// Prints up to two decimals with trailing zeros dropped, so zero reads (0, 0, 0), unlike
        /// Unity's Vector3.ToString, which prints a fixed number of decimals.
        /// </summary>
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    /// <summary>A rotation, kept as its Euler angles.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Holds raw angles as they were summed, so Rotate can leave -20 or 400 here; Unity keeps
        /// x, y, z, w and gives eulerAngles back within 0 to 360.
        /// </summary>
        public Vector3 eulerAngles;
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer, activeSelf = original.activeSelf };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                if (copy is MonoBehaviour b) b.awoken = b.started = false;
                clone.components.Add(copy);
            }
            Engine.Wake();
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf = true;
        public Transform transform;
        public List<Component> components = new List<Component>();

        /// <summary>A new object joins the current scene, as in the engine.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.scene.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Wakes scripts that are not yet awoken but sends no OnEnable or OnDisable, both of which
        /// Unity sends when an object is activated or deactivated.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.Wake();
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Wake();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>
        /// Accepts any tag, and a tag that no object has gives null, whereas Unity throws for a tag
        /// not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = Vector3.one;
        public Transform parent;

        /// <summary>Moves along the world axes: the stand-in does not turn a move by the rotation.</summary>
        public void Translate(Vector3 translation) => position = position + translation;
        public void Rotate(Vector3 eulers) => rotation.eulerAngles = rotation.eulerAngles + eulers;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The player loop as the engine runs it: Awake when an active object gets a script, Start before
    /// a script's first Update, Update, coroutines in scaled game time, OnGUI, and a scene load at the
    /// end of the frame. The host registers how each scene is built.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string pending;
        static bool loading;
        static List<(MonoBehaviour owner, IEnumerator routine, float at)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();

        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Console.WriteLine($"[Scene] '{name}' couldn't be loaded: it is not in the build");
                return;
            }
            scene = new List<GameObject>();
            coroutines.Clear();
            loading = true;
            build();
            loading = false;
            Console.WriteLine($"[Scene] {name}");
            Wake();
        }

        public static void Frame()
        {
            // Every frame is 0.02 s of game time times timeScale, whereas Unity measures the real
            // length of each frame.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Scripts().Where(b => b.started)) Call(b, "Update");
            foreach (var c in coroutines.Where(c => c.at <= Time.time).ToList())
            {
                coroutines.Remove(c);
                Step(c.owner, c.routine);
            }
            GUI.labels.Clear();
            foreach (var b in Scripts()) Call(b, "OnGUI");
            Input.keysDown.Clear();
            if (pending != null)
            {
                var name = pending;
                pending = null;
                Load(name);
            }
        }

        /// <summary>Sends a message, such as a collision, to the scripts of an object.</summary>
        public static void Send(GameObject target, string message, object argument)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
            {
                var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) Guard(() => m.Invoke(b, new[] { argument }));
            }
        }

        /// <summary>Runs an action as the engine runs a script: an exception is printed, and play goes on.</summary>
        public static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Console.WriteLine((e as TargetInvocationException)?.InnerException ?? e); }
        }

        internal static void Wake()
        {
            if (loading) return;
            foreach (var b in scene.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            Guard(() =>
            {
                // A yield of null, or of anything but WaitForSeconds, is due at the current time,
                // so when it comes from Start or Update it resumes later in the same frame, where
                // Unity waits for the next one; Unity would also run a yielded IEnumerator as a
                // nested coroutine, which this stub does not.
                if (routine.MoveNext()) coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            });
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).Where(b => b.enabled && b.gameObject.activeInHierarchy);

        static void Call(MonoBehaviour b, string method)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m != null) Guard(() => m.Invoke(b, null));
        }
    }

    public static class Time
    {
        public static float deltaTime, time;
        public static float timeScale = 1;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 acceleration;
        public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Debug
    {
        /// <summary>The last line logged: a repeat of it is not printed again until the host clears it.</summary>
        public static string last;

        public static void Log(object message)
        {
            if ("" + message != last) Console.WriteLine(message);
            last = "" + message;
        }
    }

    public static class GUI
    {
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static List<string> labels = new List<string>();
        public static void Label(Rect position, string text) => labels.Add(text);
    }

    public enum RigidbodyConstraints { None, FreezeAll }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
        public Collision(Collider collider) { this.collider = collider; }
    }

    public static class LayerMask
    {
        public static List<string> layers = new List<string> { "Default" };
        public static int NameToLayer(string layerName) => layers.IndexOf(layerName);
    }

    public class Camera : Behaviour { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        /// <summary>The state it was last told to play.</summary>
        public string state;
        public void PlayInFixedTime(string stateName) => state = stateName;
    }

    public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

    public static class Application
    {
        /// <summary>
        /// Fixed at Android unless set, whereas Unity reports the platform the game runs on.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static bool quit;

        public static void Quit()
        {
            Console.WriteLine("[Application] Quit");
            // Only sets a flag: the calling script runs on, and the host stops the frames, whereas
            // Unity ends the player.
            quit = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("[Application] OpenURL " + url);
    }

    /// <summary>Ints by key, 0 for a missing key, kept in a text file: $PLAYERPREFS, else one in the user's config folder.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs;
        static string path => Environment.GetEnvironmentVariable("PLAYERPREFS")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "stuntdriver", "playerprefs");

        public static Dictionary<string, int> all
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, int>();
                    if (File.Exists(path))
                        foreach (var line in File.ReadAllLines(path))
                            prefs[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
                }
                return prefs;
            }
        }

        public static int GetInt(string key) => all.TryGetValue(key, out var value) ? value : 0;

        /// <summary>
        /// Rewrites the whole file on every set, whereas Unity holds changes in memory until
        /// PlayerPrefs.Save or the application quits.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            all[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>Stand-in for the game-services platform: it keeps each achievement's progress.</summary>
    public static class Social
    {
        public static Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (!achievements.TryGetValue(achievementID, out var was) || was != progress)
                Console.WriteLine($"[Social] {achievementID}: {progress}%");
            achievements[achievementID] = progress;
            callback(true);
        }

        public static void ShowAchievementsUI() =>
            Console.WriteLine("[Social] achievements: " + string.Join(", ", achievements.Select(a => $"{a.Key} {a.Value}%")));
    }

    /// <summary>Stand-in for the bridge to Android's Java objects: it records the calls made on each.</summary>
    public class AndroidJavaObject
    {
        public string className;
        public List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className) { this.className = className; }

        /// <summary>The builder calls the scripts make return the object itself.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            if (methodName == "startActivity")
                Console.WriteLine("[Android] startActivity " + string.Join(", ", ((AndroidJavaObject)args[0]).calls.Select(c => c.method + " " + string.Join(" = ", c.args))));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        /// <summary>A static field: its qualified name for a string, else an object of that name.</summary>
        public T GetStatic<T>(string fieldName) =>
            (T)(typeof(T) == typeof(string) ? (object)(className + "." + fieldName) : new AndroidJavaObject(className + "." + fieldName));
    }
}

namespace UnityEngine.SocialPlatforms
{
    class Namespace { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The load takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class Slider : Behaviour { public float value; }
    public class Button : Behaviour { public bool interactable = true; }
    public class Image : Behaviour { public Color32 color = new Color32(255, 255, 255, 255); }
}
