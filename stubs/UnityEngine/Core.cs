// Stand-in for Unity's engine (UnityEngine): time, input, saved prefs, the application, the log,
// coroutines and the player loop that the example (the host) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>Game time of this frame: 0.02 s real time times timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        /// <summary>Host entry point: the keys held now.</summary>
        public static readonly HashSet<string> keysHeld = new HashSet<string>();

        public static Vector3 acceleration { get; set; }

        public static bool GetKey(string name) => keysHeld.Contains(name);
    }

    /// <summary>Kept in PlayerPrefs.txt in the working folder, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                    {
                        foreach (string line in File.ReadAllLines(FileName).Where(l => l.Contains('=')))
                        {
                            int eq = line.LastIndexOf('=');
                            values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Rewrites the whole file on every change; Unity by default writes prefs to disk only
            // when the application quits or PlayerPrefs.Save is called.
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(FileName, values.Select(kv => kv.Key + "=" + kv.Value));
    }

    public static class Application
    {
        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadLevel(string name) => PlayerLoop.pending = name;

        /// <summary>
        /// Only prints the address to the console, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        /// <summary>
        /// Only prints a line and keeps running, where a built Unity player closes.
        /// </summary>
        public static void Quit() => Console.WriteLine("Application.Quit");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    class Coroutine
    {
        public string name;
        public IEnumerator routine;
        public MonoBehaviour owner;
        public bool stopped;
        public int frame;
        public double until;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)PlayerLoop.Call(this, methodName);
            var c = new Coroutine { name = methodName, routine = routine, owner = this };
            coroutines.Add(c);
            PlayerLoop.Step(c);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in coroutines.Where(c => c.name == methodName).ToList())
            {
                c.stopped = true;
                coroutines.Remove(c);
            }
        }

        public void StopAllCoroutines()
        {
            coroutines.ForEach(c => c.stopped = true);
            coroutines.Clear();
        }
    }

    /// <summary>
    /// Host entry points: the scene's objects, scene loading and one frame of Unity's player loop
    /// (Start, Update, LateUpdate, then coroutines, then a pending scene swap).
    /// </summary>
    public static class PlayerLoop
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool loading;
        internal static string pending;
        static int frame;
        internal static double clock;

        /// <summary>Set by the host: builds the named scene's objects.</summary>
        public static Action<string> BuildScene;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void LoadScene(string name)
        {
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            pending = null;
            loading = true;
            BuildScene(name);
            loading = false;
            // Awake runs here for the scripts of every object in the new scene, inactive ones too;
            // Unity calls Awake only once an object is active.
            foreach (MonoBehaviour mb in Behaviours())
            {
                Call(mb, "Awake");
            }
            Starts();
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += Time.deltaTime;
            Starts();
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour mb in behaviours.Where(Runs))
            {
                Call(mb, "Update");
            }
            foreach (MonoBehaviour mb in behaviours.Where(Runs))
            {
                Call(mb, "LateUpdate");
            }
            // Coroutines resume only after LateUpdate here, where Unity resumes those waiting on
            // null or WaitForSeconds after Update and before LateUpdate.
            foreach (MonoBehaviour mb in behaviours.Where(mb => mb && mb.gameObject.activeInHierarchy))
            {
                foreach (Coroutine c in mb.coroutines.ToList())
                {
                    if (!c.stopped && frame > c.frame && clock >= c.until - 1e-6)
                    {
                        Step(c);
                    }
                }
            }
            if (pending != null)
            {
                LoadScene(pending);
            }
        }

        static void Starts()
        {
            foreach (MonoBehaviour mb in Behaviours().Where(mb => Runs(mb) && !mb.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
        }

        static bool Runs(MonoBehaviour mb) => mb && mb.enabled && mb.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

        internal static void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                more = false;
            }
            if (!more || c.stopped)
            {
                c.owner.coroutines.Remove(c);
                return;
            }
            c.frame = frame;
            // Any yielded value other than WaitForSeconds, a nested coroutine too, waits just one
            // frame here; Unity waits until a yielded coroutine ends.
            c.until = clock + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        /// <summary>Calls a script's method by name, private ones too; an exception is logged, as Unity does.</summary>
        internal static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                LogException(e);
                return null;
            }
        }

        public static void LogException(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }
}
