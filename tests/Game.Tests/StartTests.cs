/*
 * Drives start-up and login through StartGame against the in-process server. Tests change server
 * state under its lock, and Restart then clears the scene and creates StartGame again while
 * PlayerPrefs, downloaded files and the server are kept, which is how a second launch on the same
 * device is reproduced. Tips are found under Canvas/TipManager and recognised by the multilingual
 * text of an id, so assertions rest on ids, not wording. Paths covered are the version alert and
 * APK download, bundle and hotfix download, token reuse and expiry, visitor login, the agreement
 * texts and logging out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameServer;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>Start-up and login jobs (1-4, 10, 13 of the job list).</summary>
public class StartTests
{
    const string Login = Player.Page + "LoginPage/";
    const string Tips = "Canvas/TipManager/";

    /// <summary>Closes the game and starts it again on the same device (PlayerPrefs, downloads) and server.</summary>
    static void Restart(Player p, Func<bool> until)
    {
        // Host.Reset tears down the scene only; unlike Dispose, it leaves the server and the data
        // path in place.
        Host.Reset();
        new GameObject("StartGame").AddComponent<StartGame>();
        p.WaitFor(until);
    }

    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    static bool TipShows(Player p, string tip, string id)
    {
        GameObject go = p.Find(Tips + tip);
        // A tip counts only when it is active and shows the expected id's text, so a tip left open
        // with other text does not match.
        return go && go.activeInHierarchy && p.Text(Tips + tip + "/Text") == Say(id);
    }

    [Fact]
    public void Job1_NewVersionAlertTheApkDownloadFailureTipThenTheRetryInstalls()
    {
        using (Player p = new Player())
        {
            // The first launch stored the current version under versionNo; later steps check that
            // a failed download leaves it and a saved APK removes it.
            Assert.Equal("1.0.0", PlayerPrefs.GetString("versionNo"));
            lock (p.State)
            {
                p.State.Version = "1.0.1";
                p.State.NeedUpdate = true;
                // Version and NeedUpdate make the next launch show the update alert with both
                // version numbers.
                p.State.ApkChannel = "Huawei";
            }
            Restart(p, () => TipShows(p, "AlertTip", "100100030"));
            Assert.Equal("1.0.0", p.Text(Player.Page + "UpdateVersionNode/currentVersionTxt"));
            Assert.Equal("1.0.1", p.Text(Player.Page + "UpdateVersionNode/newVersionTxt"));

            // The server holds another channel's APK, so the game's name is not found.
            p.Click(Tips + "AlertTip/BtnSure");
            p.WaitFor(() => TipShows(p, "AlertTip", "100100032"));
            Assert.IsType<StartPage>(PageManager.Instance.CurrentPage);
            // A failed download must leave no APK folder and the old version.
            Assert.False(Directory.Exists(GlobalVariableUtils.APKFolderPath));
            Assert.Equal("1.0.0", PlayerPrefs.GetString("versionNo"));

            // Retry checks the version again; now the APK is there, is saved and goes to the installer.
            lock (p.State) p.State.ApkChannel = "Own";
            p.Click(Tips + "AlertTip/BtnSure");
            p.WaitFor(() => TipShows(p, "AlertTip", "100100030"));
            p.Click(Tips + "AlertTip/BtnSure");
            // The test expects the file name to follow ApkChannel, so the channel Own gives
            // lighten_own.apk.
            string apk = GlobalVariableUtils.APKFolderPath + "lighten_own.apk";
            p.WaitFor(() => File.Exists(apk) && !PlayerPrefs.HasKey("versionNo"));
            // The server's APK is 2 * 1024 * 1024 = 2097152 bytes, which the progress text shows
            // as 2.00MB.
            Assert.Equal(2 * 1024 * 1024, new FileInfo(apk).Length);
            p.WaitFor(() => p.Text(Player.Page + "UpdateVersionNode/progressTxt").EndsWith("MB/2.00MB"));
        }
    }

    [Fact]
    public void Job2_BundlesDownloadOnceChangedFilesAgainAndTheHotfixScriptRuns()
    {
        // Server files are copied into a folder of the test's own so that a hotfix can be added
        // without changing the server's default data; finally deletes that folder even when an
        // assertion fails.
        string serverData = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        try
        {
            using (Player p = new Player())
            {
                string bundles = GlobalVariableUtils.AssetBundleFolderPath;
                string language = Path.Combine(bundles, "Common", "LanguageConfig.json");
                // After the first launch, the bundle folder holds byte-identical copies of the
                // server files.
                Assert.Equal(File.ReadAllBytes(Path.Combine(p.State.DataFolder, "Common", "LanguageConfig.json")), File.ReadAllBytes(language));
                // Write times are recorded so that the next launch can be shown to leave unchanged
                // files alone.
                Dictionary<string, DateTime> written = new Dictionary<string, DateTime>();
                foreach (string file in Directory.GetFiles(bundles, "*", SearchOption.AllDirectories))
                    written[file] = File.GetLastWriteTimeUtc(file);

                // The server now also holds a hotfix script; only that file is new.
                foreach (string file in Directory.GetFiles(p.State.DataFolder, "*", SearchOption.AllDirectories))
                {
                    // GetRelativePath keeps the folder layout, so Common/LanguageConfig.json lands
                    // at the same relative path in the copy.
                    string copy = Path.Combine(serverData, Path.GetRelativePath(p.State.DataFolder, file));
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy);
                }
                string hotfix = Path.Combine(serverData, "Common", "hotfixScript.lua");
                File.WriteAllText(hotfix, "hotfixVersion = 1\n");
                // Pointing DataFolder at the copy makes the next launch see exactly one new file.
                lock (p.State) p.State.DataFolder = serverData;

                Restart(p, () => PageManager.Instance.CurrentPage is LoginPage);
                Assert.Equal("hotfixVersion = 1\n", File.ReadAllText(Path.Combine(bundles, "Common", "hotfixScript.lua")));
                // Every earlier file keeps its write time, so none was downloaded again.
                foreach (KeyValuePair<string, DateTime> pair in written)
                    Assert.Equal(pair.Value, File.GetLastWriteTimeUtc(pair.Key));

                // The stand-in LuaEnv has no way to touch the game, so a script that raises an error
                // shows that the downloaded script is run before the game goes on.
                File.WriteAllText(hotfix, "error('hotfix 2')\n");
                // With a script that raises an error, start-up stays on StartPage; the 1.5 s wait
                // shows it does not move on later.
                Restart(p, () => PageManager.Instance.CurrentPage is StartPage);
                p.Wait(1.5f);
                Assert.IsType<StartPage>(PageManager.Instance.CurrentPage);
                // The changed script was still downloaded, so the halt comes from running it.
                Assert.Equal("error('hotfix 2')\n", File.ReadAllText(Path.Combine(bundles, "Common", "hotfixScript.lua")));
            }
        }
        finally
        {
            try { Directory.Delete(serverData, true); } catch (IOException) { }
        }
    }

    [Fact]
    public void Job3_TheSavedTokenLogsInOnTheNextStart()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            // The saved tk value is the server's token for this user.
            lock (p.State) Assert.Equal(p.State.TokenOf(me), PlayerPrefs.GetString("tk"));

            // Restart reaches MainPage with no login click, and exactly one connection is open for
            // the user.
            Restart(p, () => PageManager.Instance.CurrentPage is MainPage);
            Assert.Equal(me.Gold.ToString(), p.Text(Player.Page + "MainPage/goldNumTxt"));
            p.WaitFor(() => { lock (p.State) return me.Connections == 1; });
        }
    }

    [Fact]
    public void TokenAge_UnderSevenDaysLessAnHourLogsInOlderShowsTheLoginPanel()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            // 7 * 24 * 3600 - 3600 = 601200 s; the two launches set the saved time 60 s inside and
            // then 60 s outside that limit.
            const int limit = 7 * 24 * 3600 - 3600;

            // tkt is written with DateTime.ToString in the current culture, which the game has to
            // read back as a time.
            PlayerPrefs.SetString("tkt", DateTime.Now.AddSeconds(-(limit - 60)).ToString());
            Restart(p, () => PageManager.Instance.CurrentPage is MainPage);

            PlayerPrefs.SetString("tkt", DateTime.Now.AddSeconds(-(limit + 60)).ToString());
            Restart(p, () => PageManager.Instance.CurrentPage is LoginPage);
            // Past the limit, no connection is made, and after 1.5 s the game is still on
            // LoginPage with loginPnl open.
            p.WaitFor(() => { lock (p.State) return me.Connections == 0; });
            p.Wait(1.5f);
            Assert.IsType<LoginPage>(PageManager.Instance.CurrentPage);
            Assert.True(p.Find(Login + "loginPnl").activeSelf);
            lock (p.State) Assert.Equal(0, me.Connections);
        }
    }

    [Fact]
    public void Job4_VisitorLoginNeedsTheAgreementThenOpensMainPageWithTheServersValues()
    {
        using (Player p = new Player())
        {
            // Without the agreement ticked, the visitor button changes no page and creates no user
            // on the server.
            p.Click(Player.Page + "LoginPage/btnVisitorLogin");
            p.Wait(0.5f);
            Assert.IsType<LoginPage>(PageManager.Instance.CurrentPage);
            Assert.Null(p.Me);

            p.LoginAsVisitor();
            User me = p.Me;
            Assert.Equal(me.Gold.ToString(), p.Text(Player.Page + "MainPage/goldNumTxt"));
            // Power shows as the current value over the limit, both from the server's user record.
            Assert.Equal(me.Power + "/" + me.PowerUpLimit, p.Text(Player.Page + "MainPage/powerNumTxt"));
        }
    }

    [Fact]
    public void Job10_AgreementAndPrivacyTextsOpenAndClose()
    {
        using (Player p = new Player())
        {
            Assert.False(p.Find(Login + "agreementPnl").activeSelf);
            p.Click(Login + "btnAgreement");
            Assert.True(p.Find(Login + "agreementPnl").activeSelf);
            Assert.Equal(Say("552000002"), p.Text(Login + "agreementContentTxt"));
            // Ruling out the raw id as well shows the id was resolved to text rather than shown as
            // is.
            Assert.NotEqual("552000002", p.Text(Login + "agreementContentTxt"));
            p.Click(Login + "btnCloseAgreementPnl");
            Assert.False(p.Find(Login + "agreementPnl").activeSelf);

            // Privacy reuses the same panel and content text, with a different id.
            p.Click(Login + "btnPrivacy");
            Assert.True(p.Find(Login + "agreementPnl").activeSelf);
            Assert.Equal(Say("551000002"), p.Text(Login + "agreementContentTxt"));
            Assert.NotEqual("551000002", p.Text(Login + "agreementContentTxt"));
            p.Click(Login + "btnCloseAgreementPnl");
            Assert.False(p.Find(Login + "agreementPnl").activeSelf);
        }
    }

    [Fact]
    public void Job13_LogOutFromSettingsForgetsTheToken()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            const string exit = Player.Page + "MainPage/SettingNode/setBtnsWindow/exit";
            p.Click(Player.Page + "MainPage/btnSetting");
            p.Click(exit);
            // Exit first asks for confirmation; cancelling keeps MainPage and the tk token.
            Assert.True(TipShows(p, "ChooseTip", "450600023"));
            p.Click(Tips + "ChooseTip/BtnCancel");
            Assert.IsType<MainPage>(PageManager.Instance.CurrentPage);
            Assert.True(PlayerPrefs.HasKey("tk"));

            p.Click(exit);
            p.Click(Tips + "ChooseTip/BtnSure");
            p.WaitFor(() => PageManager.Instance.CurrentPage is LoginPage);
            // Confirming removes both tk and tkt, and the server then counts no connection for the
            // user.
            Assert.False(PlayerPrefs.HasKey("tk"));
            Assert.False(PlayerPrefs.HasKey("tkt"));
            p.WaitFor(() => { lock (p.State) return me.Connections == 0; });
        }
    }
}
