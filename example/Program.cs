// The host: does Unity's part for the game's first scene and nothing more. It creates the
// GameObject that carries StartGame, points the game at its server and runs frames, reading
// player commands from standard input:
//   wait SECONDS | click PATH | down PATH | up PATH | type PATH TEXT | drag PATH DX DY [DX DY ...] | focus on|off | dump | quit
//   restart: closes the game and starts it again, as a player would (the server keeps running).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.StandIn;

public static class Program
{
    /// <summary>args: [server address, e.g. http://localhost:17653] [persistent data folder]</summary>
    public static int Main(string[] args)
    {
        if (args.Length > 0)
        {
            NetWorkConfigUtils.ipAndPort = args[0];
            NetWorkConfigUtils.ApkDownLoadUrl = args[0] + "/apk/";
        }
        if (args.Length > 1) Application.persistentDataPath = args[1];

        StartFirstScene();

        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                switch (words[0])
                {
                    case "wait": Host.RunSeconds(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                    case "click": Host.Click(words[1]); Host.RunFrame(); break;
                    case "down": Host.Down(words[1]); Host.RunFrame(); break;
                    case "up": Host.Up(words[1]); Host.RunFrame(); break;
                    case "type": Host.Type(words[1], words.Length > 2 ? words[2] : ""); Host.RunFrame(); break;
                    case "drag":
                        Host.Drag(words[1], Array.ConvertAll(words[2].Split(' ', StringSplitOptions.RemoveEmptyEntries), d => float.Parse(d, CultureInfo.InvariantCulture)));
                        Host.RunFrame();
                        break;
                    case "focus": Host.Focus(words[1] == "on"); Host.RunFrame(); break;
                    case "dump": Console.WriteLine(Host.Dump()); break;
                    case "restart": Host.Reset(); StartFirstScene(); break;
                    case "quit": return 0;
                    default: Console.WriteLine("unknown command: " + words[0]); break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        return 0;
    }

    /// <summary>The first scene: its object carrying StartGame.</summary>
    private static void StartFirstScene()
    {
        new GameObject("StartGame").AddComponent<StartGame>();
        Host.RunFrame();
    }
}
