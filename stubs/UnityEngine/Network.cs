// Stand-in for the Unity engine's legacy networking (Network, NetworkView, MasterServer): carries RPCs between two
// runs of the game on this machine over loopback TCP (127.0.0.1 only), with a file-based replacement of the
// master server (BRW_MASTER_SERVER_DIR). Settings: BRW_NETWORK_PORT overrides the port the server listens on.
// Also the base classes of UnityEngine.Networking, which the scripts derive from and never use.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Unity's enum also has the buffered modes OthersBuffered and AllBuffered, which this stub
    /// lacks.
    /// </summary>
    public enum RPCMode { Server, Others, All }

    [AttributeUsage(AttributeTargets.Method)]
    public class RPC : Attribute { }

    public class NetworkPlayer { }

    /// <summary>
    /// Unity's HostData also has useNat, playerLimit, passwordProtected and guid, which are missing
    /// here.
    /// </summary>
    public class HostData
    {
        public int connectedPlayers;
        public string[] ip;
        public int port;
        public string gameType, gameName, comment;
    }

    /// <summary>One TCP connection to the other run; its reader thread posts each line to the main loop.</summary>
    class Connection
    {
        internal readonly NetworkPlayer player = new NetworkPlayer();
        internal readonly TcpClient tcp;
        internal readonly int session;

        internal Connection(TcpClient tcp, int session)
        {
            this.tcp = tcp;
            this.session = session;
            new Thread(Read) { IsBackground = true, Name = "Network reader" }.Start();
        }

        void Read()
        {
            try
            {
                StreamReader reader = new StreamReader(tcp.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string message = line;
                    Engine.Post(() => Network.Receive(this, message));
                }
            }
            catch (Exception) { }
            Engine.Post(() => Network.Drop(this));
        }

        internal void Send(string line)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(line + "\n");
                lock (this) tcp.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception) { Close(); }
        }

        internal void Close() { try { tcp.Close(); } catch (Exception) { } }
    }

    public static class Network
    {
        // All state below is touched on the main loop only; the threads post what they learn.
        static readonly List<Connection> open = new List<Connection>();
        static readonly List<(JsonElement message, long due)> pending = new List<(JsonElement, long)>();
        static TcpListener listener;
        static int session, maxConnections;
        internal static int ListenPort;

        public static bool isServer { get; private set; }
        public static bool isClient { get; private set; }
        public static NetworkPlayer[] connections { get { return open.Select(c => c.player).ToArray(); } }

        public static void InitializeServer(int connections, int listenPort, bool useNat)
        {
            if (isServer || isClient) { Console.Error.WriteLine("Network: already started"); return; }
            int port;
            if (!int.TryParse(Engine.Setting("BRW_NETWORK_PORT"), out port)) port = listenPort;
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            try { l.Start(); }
            catch (SocketException e) { Console.Error.WriteLine("Network: cannot listen on port " + port + ": " + e.Message); return; }
            listener = l;
            ListenPort = port;
            maxConnections = connections;
            isServer = true;
            int mine = ++session;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient tcp = l.AcceptTcpClient();
                        Engine.Post(() => Admit(tcp, mine));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true, Name = "Network listener" }.Start();
        }

        /// <summary>
        /// No OnPlayerConnected message reaches the scripts here, and a client gets no
        /// OnConnectedToServer when the hello arrives, unlike in Unity.
        /// </summary>
        static void Admit(TcpClient tcp, int mine)
        {
            if (mine != session || open.Count >= maxConnections) { tcp.Close(); return; }
            Connection c = new Connection(tcp, mine);
            open.Add(c);
            c.Send("{\"k\":\"hello\"}");
            MasterServer.Write();
        }

        public static void Connect(HostData host)
        {
            if (isServer || isClient) { Console.Error.WriteLine("Network: already started"); return; }
            string ip = host.ip != null && host.ip.Length > 0 ? host.ip[0] : "127.0.0.1";
            if (ip != "127.0.0.1" && ip != "localhost") { Console.Error.WriteLine("Network: loopback only, not " + ip); return; }
            int mine = ++session, port = host.port;
            new Thread(() =>
            {
                TcpClient tcp = new TcpClient();
                try { tcp.Connect(IPAddress.Loopback, port); }
                catch (Exception e) { tcp.Close(); Console.Error.WriteLine("Network: failed to connect: " + e.Message); return; }
                new Connection(tcp, mine);   // becomes a connection once the server says hello
            }) { IsBackground = true, Name = "Network connect" }.Start();
        }

        public static void Disconnect()
        {
            session++;
            if (listener != null) { listener.Stop(); listener = null; }
            foreach (Connection c in open) c.Close();
            open.Clear();
            pending.Clear();
            if (isServer) MasterServer.UnregisterHost();
            isServer = isClient = false;
        }

        /// <summary>
        /// A lost connection sends no OnPlayerDisconnected or OnDisconnectedFromServer to the
        /// scripts, unlike Unity.
        /// </summary>
        internal static void Drop(Connection c)
        {
            c.Close();
            if (!open.Remove(c)) return;
            if (isClient) isClient = false;
            else MasterServer.Write();
        }

        internal static void Receive(Connection c, string line)
        {
            if (c.session != session) { c.Close(); return; }
            JsonElement message;
            try { message = JsonDocument.Parse(line).RootElement; }
            catch (JsonException) { Console.Error.WriteLine("Network: bad message " + line); return; }
            string kind = message.GetProperty("k").GetString();
            if (kind == "hello" && !isServer && !isClient) { open.Add(c); isClient = true; return; }
            if (kind != "rpc" || !open.Contains(c)) return;
            pending.Add((message, Environment.TickCount64 + 3000));
            Deliver();
        }

        /// <summary>Delivers the received RPCs whose object is there and started; the others wait (a scene still loading).</summary>
        static void Deliver()
        {
            foreach (var p in pending.ToList())
            {
                if (!pending.Contains(p)) continue;   // a script disconnected meanwhile
                string path = p.message.GetProperty("path").GetString(), name = p.message.GetProperty("name").GetString();
                List<GameObject> targets = Engine.AllObjects().Where(g => PathOf(g) == path && g.GetComponent<NetworkView>() != null
                    && g.components.OfType<MonoBehaviour>().All(b => b.started || !b.enabled)).ToList();
                if (targets.Count == 0 && Environment.TickCount64 < p.due) continue;
                pending.Remove(p);
                if (targets.Count == 0) { Console.Error.WriteLine("Network: no object " + path + " for RPC " + name); continue; }
                object[] args = p.message.GetProperty("args").EnumerateArray().Select(Decode).ToArray();
                foreach (GameObject go in targets) Call(go, name, args);
            }
            Engine.EveryFrame -= Deliver;
            if (pending.Count > 0) Engine.EveryFrame += Deliver;
        }

        internal static bool Started { get { return isServer || isClient; } }

        internal static void Call(GameObject go, string name, object[] args)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, name, args);
        }

        internal static void Send(GameObject go, string name, object[] args)
        {
            string line = JsonSerializer.Serialize(new { k = "rpc", path = PathOf(go), name = name, args = args.Select(Encode).ToArray() });
            foreach (Connection c in open.ToList()) c.Send(line);
        }

        static string PathOf(GameObject go)
        {
            return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
        }

        /// <summary>
        /// Unity RPCs can also carry Vector3, Quaternion, NetworkPlayer and NetworkViewID, but this
        /// stub throws for any of them.
        /// </summary>
        static object Encode(object arg)
        {
            if (arg is int) return new { t = "i", v = (int)arg };
            if (arg is float) return new { t = "f", v = (float)arg };
            if (arg is bool) return new { t = "b", v = (bool)arg };
            if (arg is string) return new { t = "s", v = (string)arg };
            throw new ArgumentException("Network: an RPC cannot carry " + (arg == null ? "null" : arg.GetType().Name));
        }

        static object Decode(JsonElement arg)
        {
            JsonElement v = arg.GetProperty("v");
            switch (arg.GetProperty("t").GetString())
            {
                case "i": return v.GetInt32();
                case "f": return v.GetSingle();
                case "b": return v.GetBoolean();
                default: return v.GetString();
            }
        }
    }

    public class NetworkView : Behaviour
    {
        public void RPC(string name, RPCMode mode, params object[] args)
        {
            if (!Network.Started) return;
            args = args ?? new object[0];
            bool local = mode == RPCMode.All || (mode == RPCMode.Server && Network.isServer);
            bool remote = mode != RPCMode.Server || Network.isClient;
            if (remote) Network.Send(gameObject, name, args);
            if (local) Network.Call(gameObject, name, args);
        }
    }

    /// <summary>The master server's list of hosts: one file a host in BRW_MASTER_SERVER_DIR ("masterserver").</summary>
    public static class MasterServer
    {
        class Entry
        {
            public string type { get; set; }
            public string name { get; set; }
            public string comment { get; set; }
            public string ip { get; set; }
            public int port { get; set; }
            public int pid { get; set; }
            public long registered { get; set; }
            public int connectedPlayers { get; set; }
        }

        static Entry host;
        static string hostFile, requestedType;

        static string Folder()
        {
            string dir = Path.GetFullPath(Engine.Setting("BRW_MASTER_SERVER_DIR") ?? "masterserver");
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void RegisterHost(string gameTypeName, string gameName, string comment)
        {
            if (!Network.isServer) { Console.Error.WriteLine("MasterServer: the server is not initialized"); return; }
            int pid = Environment.ProcessId;
            host = new Entry { type = gameTypeName, name = gameName, comment = comment, ip = "127.0.0.1",
                port = Network.ListenPort, pid = pid, registered = DateTime.UtcNow.Ticks };
            hostFile = Path.Combine(Folder(), "host-" + pid + "-" + Network.ListenPort + ".json");
            Write();
        }

        /// <summary>Rewrites this host's file (whole, then renamed) with its count of players.</summary>
        internal static void Write()
        {
            if (hostFile == null) return;
            host.connectedPlayers = 1 + Network.connections.Length;
            string temp = hostFile + ".tmp";
            File.WriteAllText(temp, JsonSerializer.Serialize(host));
            File.Move(temp, hostFile, true);
        }

        public static void UnregisterHost()
        {
            if (hostFile == null) return;
            try { File.Delete(hostFile); } catch (IOException) { }
            hostFile = null;
            host = null;
        }

        public static void RequestHostList(string gameTypeName) { requestedType = gameTypeName; }

        public static HostData[] PollHostList()
        {
            if (requestedType == null) return new HostData[0];
            List<Entry> hosts = new List<Entry>();
            foreach (string file in Directory.GetFiles(Folder(), "host-*.json"))
            {
                try
                {
                    Entry e = JsonSerializer.Deserialize<Entry>(File.ReadAllText(file));
                    if (e != null && e.type == requestedType && Alive(e.pid)) hosts.Add(e);
                }
                catch (Exception) { }   // gone or being replaced meanwhile
            }
            return hosts.OrderBy(e => e.registered).Select(e => new HostData { connectedPlayers = e.connectedPlayers,
                ip = new[] { e.ip }, port = e.port, gameType = e.type, gameName = e.name, comment = e.comment }).ToArray();
        }

        static bool Alive(int pid)
        {
            try { using (Process p = Process.GetProcessById(pid)) return !p.HasExited; }
            catch (Exception) { return false; }
        }
    }
}

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.Networking.NetworkSystem
{
    public class StringMessage { }
}
