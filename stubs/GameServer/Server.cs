// Stand-in for the game's server: the HTTP front and the TCP gate over one in-memory state.
using System;
using System.IO;

namespace GameServer
{
    /// <summary>
    /// Starts and stops the stand-in server; usable in-process (tests) and from Program.Main.
    /// </summary>
    public class Server
    {
        public const int DefaultPort = 17653;

        private HttpFront http;
        private Gate gate;

        public ServerState State { get; private set; }

        /// <summary>
        /// The loopback port of the TCP gate, given to the game in the login reply.
        /// </summary>
        public int GatePort { get { return gate.Port; } }

        /// <summary>
        /// Starts HTTP on 127.0.0.1:port (0 picks a free port) and the gate on a free loopback port;
        /// returns the HTTP port. dataFolder null means the StreamingAssets folder next to the program.
        /// </summary>
        public int Start(int port, string dataFolder)
        {
            State = new ServerState(dataFolder ?? Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
            gate = new Gate(State);
            gate.Start();
            http = new HttpFront(State, gate);
            int httpPort = http.Start(port);
            State.HttpAddress = "http://127.0.0.1:" + httpPort;
            return httpPort;
        }

        public void Stop()
        {
            if (http != null) http.Stop();
            if (gate != null) gate.Stop();
        }
    }
}
