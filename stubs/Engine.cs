// Stand-in for the Unity engine: the frame loop, messages, coroutines, scenes, time, input and the
// host's hooks (the player sets input, registers scenes and reads the reports).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static bool building;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int pendingScene = -1;

        public static int frame { get; private set; }
        public static bool quitRequested { get; internal set; }

        // One line per report: shown or hidden, clip, text, texture, animator bool, scene, quit.
        public static Action<string> onReport;

        public static void Report(string line) => onReport?.Invoke(line);

        // Forgets every object, scene and input; the next test or run starts afresh.
        public static void Reset()
        {
            foreach (GameObject go in gameObjects) MarkDestroyed(go);
            gameObjects.Clear();
            components.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            scenes.Clear();
            pendingScene = -1;
            frame = 0;
            quitRequested = false;
            onReport = null;
            Seed(0);
            Input.Clear(true);
            Physics.touching.Clear();
        }

        public static void RegisterScene(int index, Action build) => scenes[index] = build;

        public static IEnumerable<GameObject> Objects => gameObjects.Where(g => !g.destroyed);

        public static void Seed(int seed) => Random.state = new System.Random(seed);

        public static void LoadScene(int index)
        {
            if (!scenes.TryGetValue(index, out Action build))
            {
                Report("error: scene " + index + " is not in the build");
                return;
            }
            foreach (GameObject go in gameObjects.ToList())
                if (!go.transform.root.gameObject.keep) MarkDestroyed(go);
            Sweep();
            building = true;
            try { build(); } finally { building = false; }
            Report("scene " + index + " loaded");
            RunAwake();
        }

        internal static void RequestLoad(int index) => pendingScene = index;

        // One frame: Awake, Start, FixedUpdate, physics, Update, coroutines, LateUpdate, destroys, scene load.
        public static void Frame()
        {
            frame++;
            RunAwake();
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Send(b, "Start", null);
                }
            }
            // Here FixedUpdate runs exactly once per frame, unlike Unity, where it may run zero or
            // several times per frame.
            Broadcast("FixedUpdate");
            Physics.Step();
            Broadcast("Update");
            foreach (Coroutine co in coroutines.ToList())
            {
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) coroutines.Remove(co);
                else if (co.Due() && !co.Step()) coroutines.Remove(co);
            }
            Broadcast("LateUpdate");
            foreach (Object o in destroyQueue.ToList())
            {
                if (o is GameObject go) MarkDestroyed(go);
                else if (o is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            destroyQueue.Clear();
            Sweep();
            Input.Clear();
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                LoadScene(index);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours() => components.OfType<MonoBehaviour>().ToList();

        static void RunAwake()
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.awoken && b && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b, "Awake", null);
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && b && b.gameObject.activeInHierarchy) Send(b, message, null);
        }

        // Trigger messages go to every behaviour on the object, with or without the Collider parameter.
        internal static void SendToObject(GameObject go, string message, Collider other)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (b.awoken && b) Send(b, message, other);
        }

        static void Send(MonoBehaviour b, string message, object arg)
        {
            MethodInfo m = FindMessage(b.GetType(), message);
            if (m == null) return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Report("error: " + b.GetType().Name + "." + message + " on " + b.name + ": " + e.InnerException);
            }
        }

        // The message by its exact name, public or private, on the class or a base class.
        static MethodInfo FindMessage(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            }
            messages[(type, name)] = found;
            return found;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        static void Sweep()
        {
            gameObjects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int resumeFrame;
        float resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Due() => Engine.frame >= resumeFrame && Time.time >= resumeTime - 0.0001f;

        // Runs to the next yield; false once the routine has finished.
        internal bool Step()
        {
            if (!routine.MoveNext()) return false;
            resumeFrame = Engine.frame + 1;
            resumeTime = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// Time advances a fixed 0.02 per frame here, unlike Unity, where deltaTime is the measured
        /// time since the last frame.
        /// </summary>
        public static float time => Engine.frame * Engine.FrameTime;
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Random
    {
        internal static System.Random state = new System.Random(0);
        /// <summary>
        /// NextDouble stays below 1, so max is never returned here, unlike Unity's float Range,
        /// which can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)state.NextDouble() * (max - min);
    }

    public enum KeyCode { None, E, R, X, Equals, F11, F12, JoystickButton0, JoystickButton1, JoystickButton3 }

    // Edges (down, up) last one frame; axes hold their value. The host sets them before a frame.
    public static class Input
    {
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        static readonly HashSet<int> mouseDown = new HashSet<int>(), mouseUp = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        public static bool GetMouseButtonDown(int button) => mouseDown.Contains(button);
        public static bool GetMouseButtonUp(int button) => mouseUp.Contains(button);
        /// <summary>
        /// An axis that was never set gives 0 here, unlike Unity, which throws an ArgumentException
        /// for an axis not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;

        public static void SetKey(KeyCode key, bool down) => (down ? keysDown : keysUp).Add(key);
        public static void SetMouseButton(int button, bool down) => (down ? mouseDown : mouseUp).Add(button);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void SetButton(OVRInput.Button button) => OVRInput.down.Add(button);

        internal static void Clear(bool axesToo = false)
        {
            keysDown.Clear();
            keysUp.Clear();
            mouseDown.Clear();
            mouseUp.Clear();
            OVRInput.down.Clear();
            if (axesToo) axes.Clear();
        }
    }

    public static class Application
    {
        /// <summary>
        /// Here Quit only sets quitRequested and reports, while Unity's Quit shuts the player down.
        /// </summary>
        public static void Quit()
        {
            Engine.quitRequested = true;
            Engine.Report("quit");
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        /// <summary>
        /// The text is dropped here, while Unity's attribute keeps it in its tooltip field.
        /// </summary>
        public TooltipAttribute(string tooltip) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute() { }
        public SpaceAttribute(float height) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is built at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);
    }
}

namespace UnityEngine.Events
{
    /// <summary>
    /// This class has no members here, unlike Unity's UnityEvent, which offers AddListener and
    /// Invoke.
    /// </summary>
    public class UnityEvent { }
}
