// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which no
// registry serves. It holds the members that src/ calls, each doing what the engine does with it, the
// frame loop (Engine.Frame) and the scene loader (SceneManager) that the host in example/ drives.
// Nothing is drawn: what leaves the game, a loaded scene or an opened address, is a line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The object and its children go at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) Engine.destroyed.Add(gameObject);
        }

        /// <summary>The object and its children survive scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>The first component of type T on an active object, enabled or not.</summary>
        public static T FindObjectOfType<T>() where T : class => FindObjectOfType(typeof(T)) as T;

        internal static Component FindObjectOfType(Type type) =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
    }

    public class GameObject : Object
    {
        /// <summary>Every object of the loaded scenes, in the order they were made.</summary>
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public readonly GameObject parent;
        public readonly Transform transform = new Transform();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            all.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        internal GameObject root => parent == null ? this : parent.root;

        internal bool IsIn(ICollection<GameObject> objects) => objects.Contains(this) || parent != null && parent.IsIn(objects);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>An active object by name; "a/b" is an object b whose parent is a.</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            return all.FirstOrDefault(g => g.activeInHierarchy && g.IsAt(names, names.Length - 1));
        }

        bool IsAt(string[] names, int index) => name == names[index] && (index == 0 || parent != null && parent.IsAt(names, index - 1));

        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }

        /// <summary>Runs the routine to its first yield now, then a step each frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.routines.Add((this, routine));
        }

        internal bool alive => GameObject.all.Contains(gameObject);

        /// <summary>A method found by name, private or public, as the engine calls Start, Update and Invoke targets.</summary>
        internal void Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                // The engine logs a script's exception and goes on with the frame.
                Console.Error.WriteLine($"{GetType().Name}.{methodName}: {e.InnerException}");
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        /// <summary>current moved toward target by maxDistanceDelta at most, never past it.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0f) return target;
            return current + toTarget * (maxDistanceDelta / distance);
        }

        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => $"({x:0.###}, {y:0.###})";
    }

    /// <summary>Holds the angles it was made from: nothing here turns a vector, so no more is needed.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

        public override string ToString() => eulerAngles.ToString();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => $"({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public class Texture : Object
    {
        public Texture(string name)
        {
            this.name = name;
        }
    }

    public class Material : Object
    {
        public Color color = new Color(1f, 1f, 1f);
        public Texture mainTexture;
        public Vector2 mainTextureScale = new Vector2(1f, 1f);

        public Material(string name)
        {
            this.name = name;
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Light : Component
    {
        public Color color = new Color(1f, 1f, 1f);
    }

    public class WheelCollider : Component
    {
        public float suspensionDistance;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60f;
        public static float time { get; internal set; }
    }

    public static class Application
    {
        /// <summary>Loads the scene at the end of the current frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.pendingScene = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("opened " + url);
        }

        public static void Quit()
        {
            Engine.running = false;
        }
    }

    /// <summary>The frame loop, run by the host.</summary>
    public static class Engine
    {
        /// <summary>False once Application.Quit is called.</summary>
        public static bool running = true;
        internal static string pendingScene;
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<(MonoBehaviour behaviour, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        static int frames;

        static List<MonoBehaviour> Running() =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        /// <summary>
        /// One frame: Start for each running behaviour that has not started, then the player's input (a tap,
        /// a slider drag) with the given keys held, Update, due Invoke calls and a step of each coroutine;
        /// destroyed objects go, and a scene asked for by Application.LoadLevel is loaded.
        /// </summary>
        public static void Frame(Action input = null, params KeyCode[] keys)
        {
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            Input.held.UnionWith(keys);
            input?.Invoke();
            foreach (MonoBehaviour behaviour in Running().Where(b => b.started))
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) behaviour.Call("Update");
            foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                if (invoke.behaviour.alive) invoke.behaviour.Call(invoke.method);
            }
            routines.RemoveAll(r => !r.behaviour.alive || !r.routine.MoveNext());
            Remove(g => g.IsIn(destroyed));
            destroyed.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                SceneManagement.SceneManager.LoadScene(scene);
            }
            Input.held.Clear();
            frames++;
            Time.time = frames * Time.deltaTime;
        }

        /// <summary>Calls OnDestroy on the started behaviours of the objects that go, then removes them.</summary>
        internal static void Remove(Func<GameObject, bool> goes)
        {
            List<GameObject> going = GameObject.all.Where(goes).ToList();
            foreach (MonoBehaviour behaviour in going.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.started))
                behaviour.Call("OnDestroy");
            GameObject.all.RemoveAll(going.Contains);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Loads scenes by name through the builders that the host registers.</summary>
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void Register(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>Removes every object not kept by DontDestroyOnLoad, then builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            Engine.Remove(g => !g.root.kept);
            builders[name]();
            Console.WriteLine("loaded " + name);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>Its value stays inside its range, 0 to 1 until set otherwise.</summary>
    public class Slider : Component
    {
        float min, max = 1f, current;

        public float minValue
        {
            get => min;
            set { min = value; this.value = current; }
        }

        public float maxValue
        {
            get => max;
            set { max = value; this.value = current; }
        }

        public float value
        {
            get => current;
            set => current = value < min ? min : value > max ? max : value;
        }
    }
}
