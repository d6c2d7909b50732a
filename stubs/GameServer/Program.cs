// Stand-in for the game's server: starts it from the command line.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// Arguments: [port (default 17653)] [data folder (default, or "": StreamingAssets next to the program)]
        /// [a new game version: clients of another version are told to update to it]. Runs until the process is stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : Server.DefaultPort;
            string dataFolder = args.Length > 1 && args[1] != "" ? args[1] : null;
            Server server = new Server();
            int bound = server.Start(port, dataFolder);
            if (args.Length > 2)
            {
                lock (server.State)
                {
                    server.State.Version = args[2];
                    server.State.NeedUpdate = true;
                }
            }
            Console.WriteLine("GameServer: HTTP on http://127.0.0.1:" + bound + "/, gate on 127.0.0.1:" + server.GatePort
                + ", data " + server.State.DataFolder);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            server.Stop();
        }
    }
}
