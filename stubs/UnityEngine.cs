// Stand-in for the Unity engine, which does not run here. It holds only the members the game's
// scripts call, plus Engine, which the console host uses to build a scene and drive its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public enum KeyCode { Escape, F1 }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly GameObject parent;
        readonly List<GameObject> children = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            parent?.children.Add(this);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
        /// scripts, which this stub never does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Inactive children are searched as well here, while Unity's GetComponentInChildren skips
        /// components on inactive objects by default.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (GameObject child in children)
            {
                if (found != null) break;
                found = child.GetComponentInChildren<T>();
            }
            return found;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

        /// <summary>
        /// An unknown tag gives null in this stub, while Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;

        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { it = routine });

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Engine.time + time, rate = repeatRate });
    }

    public class AudioSource : Component
    {
        public bool mute;

        public void Play() => Console.WriteLine("Sound: " + gameObject.name + (mute ? " (muted)" : ""));

        /// <summary>
        /// An empty body here, while Unity stops the sound that is playing.
        /// </summary>
        public void Stop() { }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        public static float value => (float)random.NextDouble();
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class Application
    {
        /// <summary>
        /// This stub takes the assembly's version in three parts, while Unity reports the version
        /// set in the player settings.
        /// </summary>
        public static string version => typeof(Application).Assembly.GetName().Version.ToString(3);

        /// <summary>
        /// OnApplicationQuit is sent and the run flag is cleared, but the process keeps going,
        /// while Unity's Quit closes a built player.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in Engine.behaviours.ToArray()) Engine.Send(behaviour, "OnApplicationQuit");
            Engine.running = false;
        }
    }

    /// <summary>
    /// What Unity's player loop does: loads a registered scene (every Awake, then every Start in
    /// creation order), then runs frames of Updates, coroutines and invokes.
    /// </summary>
    public static class Engine
    {
        internal class Routine { public IEnumerator it; public double due; public int frame; }
        internal class Invocation { public MonoBehaviour target; public string method; public double due; public float rate; }

        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string sceneToLoad;
        internal static double time;
        static int frame;
        public static bool running;

        public static void Register(string scene, Action build) => scenes[scene] = build;

        public static void PressKey(KeyCode key) => keysPressed.Add(key);

        /// <summary>Runs one frame of the given length, loading first a scene that was asked for.</summary>
        public static void Frame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            if (sceneToLoad != null) Load();
            keysDown.UnionWith(keysPressed);
            keysPressed.Clear();
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) Send(behaviour, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.frame < frame && time >= routine.due - 1e-6)
                {
                    routines.Remove(routine);
                    Step(routine);
                }
            }
            foreach (Invocation invocation in invokes.ToArray())
            {
                if (time < invocation.due - 1e-6) continue;
                if (invocation.rate > 0) invocation.due += invocation.rate;
                else invokes.Remove(invocation);
                Send(invocation.target, invocation.method);
            }
            keysDown.Clear();
        }

        static void Load()
        {
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            invokes.Clear();
            scenes[sceneToLoad]();
            sceneToLoad = null;
            running = true;
            foreach (MonoBehaviour behaviour in behaviours.ToArray()) Send(behaviour, "Awake");
            foreach (MonoBehaviour behaviour in behaviours.ToArray()) Send(behaviour, "Start");
        }

        /// <summary>Runs a coroutine up to its next yield and schedules where it goes on.</summary>
        internal static void Step(Routine routine)
        {
            if (!routine.it.MoveNext()) return;
            routine.frame = frame;
            routine.due = time + ((routine.it.Current as WaitForSeconds)?.seconds ?? 0);
            routines.Add(routine);
        }

        /// <summary>Calls a message or invoked method by name, whatever its access.</summary>
        internal static void Send(MonoBehaviour behaviour, string method)
        {
            for (Type type = behaviour.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (info == null) continue;
                try { info.Invoke(behaviour, null); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                return;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
        public Action onClick;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is dropped and built again at the start of the next frame.</summary>
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}

namespace UnityEngine.AI
{
}
