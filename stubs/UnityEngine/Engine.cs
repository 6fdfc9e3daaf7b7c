// Stand-in for the Unity engine's player loop: the scene registry, the frame loop, the messages
// (Awake, Start, Update, OnDestroy, OnMouseDown, OnLevelWasLoaded, OnApplicationQuit), coroutines and
// Invoke. Not part of Unity's API: the host program (example/) drives the game through it.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }

        static List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<Invocation> invocations = new List<Invocation>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static bool building;
        static int frameCount;
        static int pendingLevel = -1;
        static Vector3? pendingClick;
        static bool pendingEscape;
        static int mainThread;

        public static float Step = 1f / 30f;
        public static int LoadedLevel { get; private set; }
        public static bool QuitRequested { get; internal set; }
        /// <summary>Exceptions thrown by scripts, which Unity logs and goes on after.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>Called once a frame before the scripts' Update (for stand-ins that poll).</summary>
        public static event Action EveryFrame;

        public static string Setting(string name) { return Environment.GetEnvironmentVariable(name); }

        public static void RegisterScene(int level, Action build) { scenes[level] = build; }

        /// <summary>Forgets every object, coroutine and pending input (a new run in the same process).</summary>
        public static void Reset()
        {
            objects = new List<GameObject>();
            coroutines = new List<Coroutine>();
            invocations = new List<Invocation>();
            doomed.Clear(); operations.Clear(); wakeTimes.Clear(); waitsOn.Clear();
            Errors.Clear();
            pendingLevel = -1; pendingClick = null; pendingEscape = false; QuitRequested = false;
            EveryFrame = null;
            Time.time = 0; Time.timeScale = 1;
            PlayerPrefs.Forget();
            Random.Reseed();
            AudioListener.pause = false;
        }

        public static void Start(int level) { mainThread = Environment.CurrentManagedThreadId; Load(level, false); }

        /// <summary>As Unity's API does off the main thread (a task's continuation on the thread pool, say): throws.</summary>
        internal static void MainThreadOnly(string member)
        {
            if (Environment.CurrentManagedThreadId != mainThread) throw new InvalidOperationException(member + " can only be called from the main thread.");
        }

        /// <summary>Queues an action for the main loop (from another thread too).</summary>
        public static void Post(Action action) { posted.Enqueue(action); }

        public static void Click(Vector3 screenPoint) { pendingClick = screenPoint; }

        public static void PressEscape() { pendingEscape = true; }

        /// <summary>Runs frames for the given game time; with the setting BRW_REAL_TIME, at the pace of the clock
        /// (for two runs that play each other).</summary>
        public static void Run(float seconds)
        {
            bool realTime = Setting("BRW_REAL_TIME") != null;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            int frames = 0;
            for (float t = 0; t < seconds - Step / 2 && !QuitRequested; t += Step)
            {
                Frame();
                frames++;
                if (realTime && clock.Elapsed.TotalSeconds < frames * Step)
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(frames * Step - clock.Elapsed.TotalSeconds));
            }
        }

        public static void Frame()
        {
            mainThread = Environment.CurrentManagedThreadId;
            frameCount++;
            // deltaTime is the fixed Step scaled by timeScale, not the measured length of a frame
            // as in Unity, so a run's game time does not depend on the machine.
            Time.deltaTime = Step * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.Begin(pendingClick, pendingEscape);
            pendingClick = null; pendingEscape = false;
            Action action;
            while (posted.TryDequeue(out action)) Guard(action);
            EveryFrame?.Invoke();
            if (Input.GetMouseButtonDown(0)) MouseDown();
            List<MonoBehaviour> live = Behaviours().Where(b => b.enabled).ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
            // Only Start and Update run each frame; FixedUpdate and LateUpdate, which Unity also
            // sends, are never called.
            foreach (MonoBehaviour b in live.Where(b => b.started && b.enabled && !b.destroyed)) Send(b, "Update");
            RunCoroutines(false);
            foreach (Invocation inv in invocations.ToList())
            {
                if (inv.owner.destroyed) { invocations.Remove(inv); continue; }
                if (inv.due > Time.time + 1e-4f) continue;
                if (inv.repeat < 0) invocations.Remove(inv); else inv.due += inv.repeat;
                Send(inv.owner, inv.method);
            }
            RunCoroutines(true);
            foreach (GameObject go in doomed.ToList()) Remove(go);
            doomed.Clear();
            AsyncOperation op = operations.FirstOrDefault(o => o.allowSceneActivation);
            // An async load finishes at the end of the first frame its activation is allowed, all
            // at once, where Unity loads in the background and reports progress first.
            if (op != null) { operations.Clear(); op.isDone = true; pendingLevel = op.level; }
            if (pendingLevel >= 0) { int level = pendingLevel; pendingLevel = -1; Load(level, true); }
        }

        static void MouseDown()
        {
            RaycastHit hit;
            if (Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
                foreach (MonoBehaviour b in hit.transform.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(b, "OnMouseDown");
        }

        internal static void LoadLevel(int level) { pendingLevel = level; }

        internal static AsyncOperation LoadLevelAsync(int level)
        {
            AsyncOperation op = new AsyncOperation { level = level };
            operations.Add(op);
            return op;
        }

        static void Load(int level, bool announce)
        {
            foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Remove(go);
            LoadedLevel = level;
            building = true;
            try { scenes[level](); }
            finally { building = false; }
            foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToList()) Awaken(go);
            if (announce) foreach (MonoBehaviour b in Behaviours().ToList()) Send(b, "OnLevelWasLoaded", level);
        }

        internal static void Quit()
        {
            foreach (MonoBehaviour b in Behaviours().ToList()) Send(b, "OnApplicationQuit");
            QuitRequested = true;
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        public static IEnumerable<GameObject> AllObjects() { return objects.Where(g => !g.destroyed); }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.awoken);
        }

        /// <summary>Awake for the scripts of an object and its children that are active and not yet awake.</summary>
        internal static void Awaken(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            foreach (Transform child in go.transform.children.ToList()) Awaken(child.gameObject);
        }

        internal static void DestroyObject(GameObject go) { if (!doomed.Contains(go)) doomed.Add(go); }

        static void Remove(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList()) Send(b, "OnDestroy");
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            if (go.transform.parent != null && !go.transform.parent.destroyed) go.transform.parent = null;
            objects.Remove(go);
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount = 0)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argCount);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Calls a message by name on a script, as Unity does, if the script has it.</summary>
        public static void Send(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo m = FindMethod(b.GetType(), name, args.Length);
            if (m == null && args.Length > 0 && (m = FindMethod(b.GetType(), name)) != null) args = new object[0];
            if (m == null) return;
            Guard(() =>
            {
                IEnumerator routine = m.Invoke(b, args) as IEnumerator;
                if (routine != null) b.StartCoroutine(routine);
            });
        }

        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Errors.Add(inner);
                Console.Error.WriteLine("Exception: " + inner);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { routine = routine, owner = owner };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(i => i.owner == owner && i.method == method);
        }

        // What a coroutine waits on: its yielded value, and for WaitForSeconds the time it wakes.
        static readonly Dictionary<Coroutine, float> wakeTimes = new Dictionary<Coroutine, float>();

        static void Advance(Coroutine c)
        {
            c.frame = frameCount;
            bool more = false;
            Guard(() => more = c.routine.MoveNext());
            if (!more) { c.done = true; return; }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            if (wait != null) wakeTimes[c] = Time.time + wait.seconds;
            IEnumerator nested = c.routine.Current as IEnumerator;
            if (nested != null) waitsOn[c] = StartCoroutine(c.owner, nested);
        }

        static readonly Dictionary<Coroutine, Coroutine> waitsOn = new Dictionary<Coroutine, Coroutine>();

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object current = c.routine.Current;
            if (current is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            float wake;
            if (wakeTimes.TryGetValue(c, out wake)) return Time.time + 1e-4f >= wake;
            AsyncOperation op = current as AsyncOperation;
            if (op != null) return op.isDone;
            Coroutine inner;
            Coroutine child = current as Coroutine ?? (waitsOn.TryGetValue(c, out inner) ? inner : null);
            if (child != null) return child.done;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { Finish(c); continue; }
                if ((!endOfFrame && c.frame == frameCount) || !Ready(c, endOfFrame)) continue;
                wakeTimes.Remove(c); waitsOn.Remove(c);
                Advance(c);
                if (c.done) Finish(c);
            }
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
            wakeTimes.Remove(c); waitsOn.Remove(c);
        }
    }
}
