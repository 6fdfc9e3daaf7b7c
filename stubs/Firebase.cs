// Stand-in for the Firebase Realtime Database SDK (Firebase, Firebase.Database, Firebase.Unity.Editor, Firebase.Analytics
// namespaces): a small working replacement that keeps the tree in a file shared by the runs, db.json in the folder
// BRW_FIREBASE_DIR (else "firebase" in the working folder), so that two runs on this machine share one database.
// Listeners' events run on the main loop; a task's ContinueWith runs on the thread pool, as the SDK's does, and
// ContinueWithOnMainThread (Firebase.Extensions) on the main loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Firebase
{
    public class FirebaseApp
    {
        FirebaseApp() { }
        public static FirebaseApp DefaultInstance { get; } = new FirebaseApp();
    }
}

namespace Firebase.Unity.Editor
{
    public static class FirebaseEditorExtensions
    {
        /// <summary>Does nothing: the database is the shared file, whatever the URL.</summary>
        public static void SetEditorDatabaseUrl(FirebaseApp app, string url) { }
    }
}

namespace Firebase.Analytics
{
    // Imported by the game, never used.
    static class Unused { }
}

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        public static Task ContinueWithOnMainThread<T>(this Task<T> task, Action<Task<T>> continuation)
        {
            return task.ContinueWith(continuation, Firebase.Database.MainLoopScheduler.Instance);
        }
    }
}

namespace Firebase.Database
{
    public class FirebaseDatabase
    {
        FirebaseDatabase() { }
        public static FirebaseDatabase DefaultInstance { get; } = new FirebaseDatabase();
        public DatabaseReference RootReference { get { return new DatabaseReference(""); } }
    }

    public class DatabaseReference
    {
        readonly string path;

        internal DatabaseReference(string path) { this.path = path; }

        /// <summary>
        /// Key characters are not checked here; the SDK rejects paths holding '.', '#', '$', '[' or
        /// ']'.
        /// </summary>
        public DatabaseReference Child(string path) { return new DatabaseReference(Store.Join(this.path, path)); }

        public Task SetValueAsync(object value)
        {
            // The write is done before this returns and the task is already complete; the SDK's
            // task completes only once the server confirms the write.
            return Store.Write(path, () => value == null ? null : JsonSerializer.SerializeToNode(value, value.GetType()));
        }

        public Task SetRawJsonValueAsync(string json) { return Store.Write(path, () => JsonNode.Parse(json)); }

        public Task RemoveValueAsync() { return Store.Write(path, () => null); }

        public Task<DataSnapshot> GetValueAsync() { return Store.Get(path); }

        public event EventHandler<ValueChangedEventArgs> ValueChanged
        {
            add { Store.Listen(path, this, value); }
            remove { Store.Forget(path, value); }
        }

        public event EventHandler<ChildChangedEventArgs> ChildRemoved
        {
            add { Store.Listen(path, this, value); }
            remove { Store.Forget(path, value); }
        }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        internal ValueChangedEventArgs(DataSnapshot snapshot) { Snapshot = snapshot; }
        public DataSnapshot Snapshot { get; }
    }

    public class ChildChangedEventArgs : EventArgs
    {
        internal ChildChangedEventArgs(DataSnapshot snapshot) { Snapshot = snapshot; }
        public DataSnapshot Snapshot { get; }
    }

    public class DataSnapshot
    {
        readonly JsonNode node;

        internal DataSnapshot(JsonNode node) { this.node = node; }

        public bool Exists { get { return node != null; } }

        /// <summary>A string, a bool, a long or a double, or for an object a Dictionary&lt;string, object&gt;; null if absent.</summary>
        public object Value { get { return Plain(node); } }

        public DataSnapshot Child(string path) { return new DataSnapshot(Store.Find(node, path)); }

        static object Plain(JsonNode node)
        {
            if (node == null) return null;
            JsonObject obj = node as JsonObject;
            // Objects keyed "0", "1"... still come back as dictionaries here; the SDK gives a list
            // for such array-like data.
            if (obj != null) return obj.ToDictionary(p => p.Key, p => Plain(p.Value));
            JsonValue value = node.AsValue();
            switch (value.GetValueKind())
            {
                case JsonValueKind.String: return value.GetValue<string>();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: long whole; return value.TryGetValue(out whole) ? (object)whole : value.GetValue<double>();
            }
        }
    }

    /// <summary>Runs the tasks queued to it on the main loop (through Engine.Post).</summary>
    class MainLoopScheduler : TaskScheduler
    {
        internal static readonly MainLoopScheduler Instance = new MainLoopScheduler();
        internal static int mainThread = -1;

        protected override void QueueTask(Task task) { UnityEngine.Engine.Post(() => TryExecuteTask(task)); }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            return Environment.CurrentManagedThreadId == mainThread && TryExecuteTask(task);
        }

        protected override IEnumerable<Task> GetScheduledTasks() { return Enumerable.Empty<Task>(); }
    }

    /// <summary>The tree, kept in db.json under a lock file, and the listeners, keyed by path, served each frame.</summary>
    static class Store
    {
        class Watch { public string path; public object sender; public Delegate handler; public string last; public JsonNode seen; }

        static readonly object gate = new object();
        static readonly List<Watch> watches = new List<Watch>();
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        static JsonNode tree;   // the tree last read or written; never changed in place, so snapshots may share it
        static string text;     // its file's text (null before the first read)
        static DateTime stamp;
        static long length;
        static double readAt;
        static bool dirty;      // the tree or the listeners changed since the events were last raised
        static float lastUse = -1;

        static string Folder { get { return Path.GetFullPath(UnityEngine.Engine.Setting("BRW_FIREBASE_DIR") ?? "firebase"); } }

        internal static string Join(string parent, string child) { return string.Join("/", Keys(parent + "/" + child)); }

        static string[] Keys(string path) { return path.Split('/', StringSplitOptions.RemoveEmptyEntries); }

        internal static JsonNode Find(JsonNode node, string path)
        {
            foreach (string key in Keys(path))
            {
                JsonObject obj = node as JsonObject;
                if (obj == null || !obj.TryGetPropertyValue(key, out node)) return null;
            }
            return node;
        }

        /// <summary>Firebase's form of a value: arrays become objects keyed "0", "1"..., nulls and empty objects go.</summary>
        static JsonNode Clean(JsonNode node)
        {
            IEnumerable<KeyValuePair<string, JsonNode>> members = node is JsonArray
                ? node.AsArray().Select((child, i) => new KeyValuePair<string, JsonNode>(i.ToString(), child))
                : node as JsonObject;
            if (members == null) return node == null ? null : node.DeepClone();
            JsonObject result = new JsonObject();
            foreach (KeyValuePair<string, JsonNode> pair in members.OrderBy(p => p.Key, StringComparer.Ordinal))
            {
                JsonNode child = Clean(pair.Value);
                if (child != null) result[pair.Key] = child;
            }
            return result.Count > 0 ? result : null;
        }

        /// <summary>Sets the value at keys[at..] under node (turning plain values on the way into objects).</summary>
        static JsonNode Put(JsonNode node, string[] keys, int at, JsonNode value)
        {
            if (at == keys.Length) return value;
            JsonObject obj = node as JsonObject ?? new JsonObject();
            JsonNode child;
            obj.TryGetPropertyValue(keys[at], out child);
            obj.Remove(keys[at]);
            child = Put(child, keys, at + 1, value);
            if (child != null) obj[keys[at]] = child;
            return obj.Count > 0 ? obj : null;
        }

        static JsonNode Parse(string json)
        {
            try { return Clean(JsonNode.Parse(json)); }
            catch (JsonException) { return null; }
        }

        static string ReadFile(string file)
        {
            for (int attempt = 0; ; attempt++)
            {
                try { return File.Exists(file) ? File.ReadAllText(file) : ""; }
                catch (IOException) when (attempt < 50) { Thread.Sleep(10); }
                catch (UnauthorizedAccessException) when (attempt < 50) { Thread.Sleep(10); }
            }
        }

        /// <summary>Re-reads the file if it changed (or, to be sure, every 0.1 s), unless forced.</summary>
        static void Reload(bool force)
        {
            FileInfo info = new FileInfo(Path.Combine(Folder, "db.json"));
            DateTime time = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
            long size = info.Exists ? info.Length : -1;
            double now = clock.Elapsed.TotalSeconds;
            if (!force && text != null && time == stamp && size == length && now - readAt < 0.1) return;
            stamp = time; length = size; readAt = now;
            string read = ReadFile(info.FullName);
            if (read == text) return;
            text = read;
            tree = Parse(read);
            dirty = true;
        }

        internal static Task Write(string path, Func<JsonNode> value)
        {
            try
            {
                lock (gate)
                {
                    string folder = Folder, file = Path.Combine(folder, "db.json");
                    Directory.CreateDirectory(folder);
                    using (FileStream held = Lock(Path.Combine(folder, "db.lock")))
                    {
                        JsonNode root = Clean(Put(Parse(ReadFile(file)), Keys(path), 0, Clean(value())));
                        string temp = file + "." + Environment.ProcessId + ".tmp";
                        File.WriteAllText(temp, root == null ? "{}" : root.ToJsonString());
                        File.Move(temp, file, true);
                    }
                    Reload(true);
                }
                return Task.CompletedTask;
            }
            catch (Exception e) { return Task.FromException(e); }
        }

        static FileStream Lock(string file)
        {
            for (int attempt = 0; ; attempt++)
            {
                try { return new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); }
                catch (IOException) when (attempt < 500) { Thread.Sleep(10); }
            }
        }

        internal static Task<DataSnapshot> Get(string path)
        {
            Hook();
            TaskCompletionSource<DataSnapshot> source = new TaskCompletionSource<DataSnapshot>();
            UnityEngine.Engine.Post(() =>
            {
                DataSnapshot snapshot;
                try { lock (gate) { Reload(true); snapshot = new DataSnapshot(Find(tree, path)); } }
                catch (Exception e) { source.SetException(e); return; }
                source.SetResult(snapshot);
            });
            return source.Task;
        }

        internal static void Listen(string path, object sender, Delegate handler)
        {
            if (handler == null) return;
            Hook();
            lock (gate) Reload(false);
            watches.Add(new Watch { path = path, sender = sender, handler = handler, seen = Find(tree, path) });
            dirty = true;
        }

        internal static void Forget(string path, Delegate handler)
        {
            int i = watches.FindIndex(w => w.path == path && Equals(w.handler, handler));
            if (i >= 0) watches.RemoveAt(i);
        }

        /// <summary>Keeps Tick on Engine.EveryFrame (which Engine.Reset clears). Time going back means Engine.Reset
        /// started a new run: the old run's listeners, whose objects are gone, are dropped.</summary>
        static void Hook()
        {
            if (UnityEngine.Time.time < lastUse) watches.Clear();
            lastUse = UnityEngine.Time.time;
            MainLoopScheduler.mainThread = Environment.CurrentManagedThreadId;
            UnityEngine.Engine.EveryFrame -= Tick;
            UnityEngine.Engine.EveryFrame += Tick;
        }

        /// <summary>Each frame on the main loop: picks up the file's changes, this run's or another's, and raises the
        /// events of the listeners whose value changed (and, once, of those just added).</summary>
        static void Tick()
        {
            lastUse = UnityEngine.Time.time;
            MainLoopScheduler.mainThread = Environment.CurrentManagedThreadId;
            lock (gate) Reload(false);
            if (!dirty) return;
            dirty = false;
            foreach (Watch w in watches.ToList())
            {
                if (!watches.Contains(w)) continue;
                JsonNode node = Find(tree, w.path);
                EventHandler<ValueChangedEventArgs> changed = w.handler as EventHandler<ValueChangedEventArgs>;
                if (changed != null)
                {
                    string now = node == null ? "null" : node.ToJsonString();
                    if (now == w.last) continue;
                    w.last = now;
                    Raise(() => changed(w.sender, new ValueChangedEventArgs(new DataSnapshot(node))));
                    continue;
                }
                JsonObject before = w.seen as JsonObject, after = node as JsonObject;
                w.seen = node;
                if (before == null) continue;
                foreach (KeyValuePair<string, JsonNode> pair in before)
                    if (after == null || !after.ContainsKey(pair.Key))
                        Raise(() => ((EventHandler<ChildChangedEventArgs>)w.handler)(w.sender, new ChildChangedEventArgs(new DataSnapshot(pair.Value))));
            }
        }

        /// <summary>As the engine does for scripts: an exception is logged and the loop goes on.</summary>
        static void Raise(Action call)
        {
            try { call(); }
            catch (Exception e)
            {
                UnityEngine.Engine.Errors.Add(e);
                Console.Error.WriteLine("Exception: " + e);
            }
        }
    }
}
