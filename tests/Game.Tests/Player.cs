using System;
using System.IO;
using System.Threading;
using GameServer;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays the game as a player would: the stand-in server in-process on a free loopback port, the
/// game pointed at it, StartGame created as the first scene's object, and the host API driving it.
/// Paths are hierarchy paths, e.g. "Canvas/PageManager/LoginPage/btnVisitorLogin".
/// </summary>
public sealed class Player : IDisposable
{
    public const string Page = "Canvas/PageManager/";

    public readonly Server Server = new Server();
    public readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    public ServerState State { get { return Server.State; } }

    /// <summary>Starts the server and the game, and waits for the LoginPage.</summary>
    public Player(string dataPath = null)
    {
        Host.Reset();
        if (dataPath != null) DataPath = dataPath;
        Application.persistentDataPath = DataPath;
        NetWorkConfigUtils.ipAndPort = "http://127.0.0.1:" + Server.Start(0, null);
        NetWorkConfigUtils.ApkDownLoadUrl = NetWorkConfigUtils.ipAndPort + "/apk/";
        new GameObject("StartGame").AddComponent<StartGame>();
        WaitFor(() => PageManager.Instance.CurrentPage is LoginPage);
    }

    /// <summary>Runs frames until the condition holds; fails the test after the timeout.</summary>
    public void WaitFor(Func<bool> condition, float seconds = 10)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out waiting; scene:\n" + Host.Dump());
            Host.RunFrame();
            Thread.Sleep(5);
        }
    }

    public void Wait(float seconds) { Host.RunSeconds(seconds); }

    public void Click(string path)
    {
        Host.Click(path);
        Host.RunFrame();
    }

    public void Type(string path, string text)
    {
        Host.Type(path, text);
        Host.RunFrame();
    }

    public GameObject Find(string path) { return Host.Find(path); }

    public string Text(string path) { return Host.Find(path).GetComponent<Text>().text; }

    /// <summary>Accepts the agreement and logs in as a visitor; waits for the MainPage.</summary>
    public void LoginAsVisitor()
    {
        Toggle agreement = Find(Page + "LoginPage/togAgreement").GetComponent<Toggle>();
        if (!agreement.isOn) Click(Page + "LoginPage/togAgreement");
        Click(Page + "LoginPage/btnVisitorLogin");
        WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
    }

    /// <summary>The server's record of the player logged in from this machine.</summary>
    public User Me
    {
        get { lock (State) return State.FindUser(u => u.MachineCode == SystemInfo.deviceUniqueIdentifier); }
    }

    public void Dispose()
    {
        Host.Reset();
        Server.Stop();
        try { Directory.Delete(DataPath, true); } catch (IOException) { }
    }
}
