// Stand-in for the game's server: its TCP gate, where the game's socket messages arrive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using protocol;

namespace GameServer
{
    /// <summary>
    /// TCP on a free loopback port. Each message is a 4-byte big-endian length and then the
    /// ProtobufSerilizer bytes of a Msg_C2S (in) or Msg_S2C (out). A message needs a token from a
    /// login; each request goes to the handler registered for its protoId.
    /// </summary>
    public class Gate
    {
        private readonly ServerState state;
        private readonly Dictionary<ProtoId, Action<Session, Msg_C2S>> handlers = new Dictionary<ProtoId, Action<Session, Msg_C2S>>();
        private readonly List<Session> sessions = new List<Session>();
        private TcpListener listener;

        public int Port { get; private set; }

        /// <summary>Raised (under the state lock) when a user's first connection opens or the last one closes.</summary>
        public event Action<User> OnlineChanged;

        public Gate(ServerState state)
        {
            this.state = state;
            UserHandlers.Register(this, state);
            FriendHandlers.Register(this, state);
            ProfileHandlers.Register(this, state);
            GameFlow.Register(this, state);
            Game18Handlers.Register(this, state);
            CollegeHandlers.Register(this, state);
            StoreHandlers.Register(this, state);
            RankHandlers.Register(this, state);
            MainHandlers.Register(this, state);
            BattleHandlers.Register(this, state);
        }

        public void On(ProtoId id, Action<Session, Msg_C2S> handler)
        {
            handlers.Add(id, handler);
        }

        /// <summary>The open sessions of a user (to push messages to a player).</summary>
        public List<Session> SessionsOf(User user)
        {
            lock (sessions)
            {
                return sessions.FindAll(s => s.User == user);
            }
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread thread = new Thread(Accept) { IsBackground = true, Name = "GameServer.Gate" };
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (sessions)
            {
                foreach (Session session in sessions.ToArray()) session.Close();
            }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Session session = new Session(client);
                lock (sessions) sessions.Add(session);
                Thread thread = new Thread(() => Receive(session)) { IsBackground = true, Name = "GameServer.Session" };
                thread.Start();
            }
        }

        private void Receive(Session session)
        {
            try
            {
                byte[] frame;
                while ((frame = session.ReadFrame()) != null)
                {
                    Msg_C2S msg = ProtobufSerilizer.DeSerialize<Msg_C2S>(frame);
                    if (msg == null) continue;
                    lock (state)
                    {
                        Dispatch(session, msg);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[gate] connection ended: " + e.Message);
            }
            lock (state)
            {
                if (session.User != null && --session.User.Connections == 0 && OnlineChanged != null) OnlineChanged(session.User);
            }
            lock (sessions) sessions.Remove(session);
            session.Close();
        }

        private void Dispatch(Session session, Msg_C2S msg)
        {
            User user = state.UserOfToken(msg.token);
            if (user == null)
            {
                Console.WriteLine("[gate] " + msg.protoId + " refused: no valid token");
                session.Send(new Msg_S2C
                {
                    protoId = ProtoId.SYSTEM_ERROR_S2C,
                    systemError_S2C = new SystemError_S2C { code = ErrorCode.ERROR_TOKEN }
                });
                return;
            }
            if (session.User != user)
            {
                if (session.User != null) session.User.Connections--;
                session.User = user;
                if (++user.Connections == 1 && OnlineChanged != null) OnlineChanged(user);
            }
            Action<Session, Msg_C2S> handler;
            if (!handlers.TryGetValue(msg.protoId, out handler))
            {
                Console.WriteLine("[gate] " + msg.protoId + " from " + user.UserId + " ignored: no handler");
                return;
            }
            try
            {
                handler(session, msg);
            }
            catch (Exception e)
            {
                Console.WriteLine("[gate] " + msg.protoId + " failed: " + e);
            }
        }
    }

    /// <summary>
    /// One game connection and the user it belongs to (known from the first message's token).
    /// </summary>
    public class Session
    {
        private readonly TcpClient client;
        private readonly NetworkStream stream;

        public User User;

        public Session(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
        }

        /// <summary>The next message's bytes, or null when the connection closed.</summary>
        public byte[] ReadFrame()
        {
            byte[] header = ReadExactly(4);
            if (header == null) return null;
            int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
            return ReadExactly(length);
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        public void Send(Msg_S2C msg)
        {
            byte[] body = ProtobufSerilizer.Serialize(msg);
            if (body == null) return;
            byte[] frame = new byte[4 + body.Length];
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            lock (stream)
            {
                try
                {
                    stream.Write(frame, 0, frame.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    Console.WriteLine("[gate] send of " + msg.protoId + " failed: " + e.Message);
                }
            }
        }

        public void Close()
        {
            client.Close();
        }
    }
}
