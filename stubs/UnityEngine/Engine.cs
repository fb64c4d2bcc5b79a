// Stand-in for the Unity engine, which these machines lack: its frame step, clock, scene loading
// and Random, with only the members that the scripts and FadeManager call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string methodName, float time)> invokes =
            new List<(MonoBehaviour, string, float)>();
        internal static float time;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>
        /// One frame: time moves on by step, each Invoke whose time has come runs, then the components
        /// of active objects get Start once and Update, then OnGUI.
        /// </summary>
        public static void Frame(float step = 1f / 16)
        {
            time += step;
            Time.deltaTime = step;
            foreach (var invoke in invokes.ToArray())
            {
                if (invoke.time <= time)
                {
                    invokes.Remove(invoke);
                    // An object of a scene no longer loaded has no Invoke left.
                    if (objects.Contains(invoke.behaviour.gameObject))
                        Call(invoke.behaviour, invoke.methodName);
                }
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (started.Add(behaviour))
                    Call(behaviour, "Start");
                Call(behaviour, "Update");
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
                Call(behaviour, "OnGUI");
        }

        // The engine finds these methods by name, private ones too.
        static void Call(MonoBehaviour behaviour, string methodName)
        {
            behaviour.GetType()
                .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, null);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>max is left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string activeScene;

        public static Scene GetActiveScene() => new Scene { name = activeScene };

        /// <summary>
        /// The old scene's objects go, but for those kept with DontDestroyOnLoad.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            activeScene = sceneName;
            Engine.objects.RemoveAll(gameObject => !gameObject.kept);
        }
    }
}
