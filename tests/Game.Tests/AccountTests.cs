/*
 * Drives the game's login page through a Player against the server's state, covering third-party
 * sign-in, phone registration and login by SMS code and password, password resets from the login
 * window and from settings, and the kick when an account logs in elsewhere. Each test makes its
 * own Player in a using block and clicks, types and waits on UI paths built from the prefixes
 * below. Server-side facts are read from p.State, always inside a lock on it. GetCode and
 * PhoneLogin fold UI steps that several tests repeat, and TipShows checks tips by their exact
 * text.
 */
using System.Collections.Generic;
using System.Net.Http;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>Account jobs: QQ and WeChat sign-in, phone registration and login, password reset, server pushes (5-9, 11, 12, 14).</summary>
public class AccountTests
{
    /// <summary>
    /// Each prefix ends with '/' so that a child name can be appended directly, and TrimEnd('/')
    /// turns a prefix back into the path of the node itself.
    /// </summary>
    const string Login = Player.Page + "LoginPage/";
    const string Node = Login + "PhoneRegisterNode/";
    const string Panel = Node + "PhoneRegistPanl/";
    const string Win = Node + "LoginByPhoneWin/";
    /// <summary>
    /// Tips sit under the canvas's TipManager, outside the page tree, so they are checked by their
    /// own path.
    /// </summary>
    const string Tips = "Canvas/TipManager/";
    const string Phone = "13812345678";

    /// <summary>
    /// Resolves a text id through the game's multilingual table, so the checks compare the UI with
    /// the text the game itself would show.
    /// </summary>
    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    /// <summary>
    /// The implicit bool of go is false for a missing object, so a tip that was never made counts
    /// as not shown rather than throwing. The text must match exactly.
    /// </summary>
    static bool TipShows(Player p, string tip, string text)
    {
        GameObject go = p.Find(Tips + tip);
        return go && go.activeInHierarchy && p.Text(Tips + tip + "/Text") == text;
    }

    static bool Active(Player p, string path)
    {
        GameObject go = p.Find(path);
        return go && go.activeInHierarchy;
    }

    /// <summary>The SMS code the server sent to the number (what its log shows).</summary>
    static string SmsCode(Player p, string phone)
    {
        // Gives null when no code is stored for the number. The tests also expect null once a
        // reset has used the code.
        lock (p.State) return p.State.PhoneCodes.TryGetValue(phone, out string code) ? code : null;
    }

    static User PhoneUser(Player p, string phone)
    {
        // Gives null when no account has the number, which is how the refused registration is
        // checked.
        lock (p.State) return p.State.FindUser(u => u.Phone == phone);
    }

    /// <summary>An account registered earlier with that number and password.</summary>
    static User Registered(Player p, string phone, string password)
    {
        lock (p.State)
        {
            // Creates the account straight in server state, without the registration UI, and sets
            // its number and password under the same lock.
            User user = p.State.CreateUser(null);
            user.Phone = phone;
            user.Password = password;
            return user;
        }
    }

    /// <summary>Asks for a code in the form at path (number typed first) and waits until the server sent it.</summary>
    static string GetCode(Player p, string form, string phone)
    {
        // The form at path must already be open. The method waits for the sent tip before reading
        // the code, so the server has stored it by then; it still returns null if no code was
        // stored.
        p.Type(form + "inputPhone", phone);
        p.Click(form + "btnGetVerCode");
        p.WaitFor(() => TipShows(p, "SimpleTip", "验证码已发送"));
        return SmsCode(p, phone);
    }

    static void PhoneLogin(Player p, string phone, string password)
    {
        // The agreement is clicked only when it is off, because a second click would clear it.
        // Job12 logs in twice through this method.
        if (!p.Find(Login + "togAgreement").GetComponent<UnityEngine.UI.Toggle>().isOn) p.Click(Login + "togAgreement");
        p.Click(Login + "btnPhoneUserLogin");
        p.Type(Win + "inputPhone", phone);
        p.Type(Win + "inputPass", password);
        p.Click(Win + "LoginBtn");
    }

    static Dictionary<string, string> Form(params string[] pairs)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        // Pairs are read as key then value, so the count must be even. A later duplicate key
        // overwrites the earlier one.
        for (int i = 0; i < pairs.Length; i += 2) form[pairs[i]] = pairs[i + 1];
        return form;
    }

    static void ThirdPartyLogin(Player p, string button, string channel, string platform)
    {
        // Clicked without a check, which relies on a fresh Player starting with the agreement off.
        p.Click(Login + "togAgreement");
        p.Click(Login + button);
        p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
        // The server must key the account as channel, ':', platform, '_' and the device id; for
        // example, channel c and platform P give c:P_ followed by the device id.
        string openId = platform + "_" + SystemInfo.deviceUniqueIdentifier;
        User user;
        lock (p.State) user = p.State.FindUser(u => u.ChannelId == channel + ":" + openId);
        Assert.NotNull(user);
        // A new third-party account gets a nickname that begins with the platform name and "User".
        Assert.StartsWith(platform + "User", user.Nick);
        Assert.Equal(user.Nick, UserInfoModel.Instance.nick);
        Assert.Equal(user.Gold.ToString(), p.Text(Player.Page + "MainPage/goldNumTxt"));
        // Waits for exactly one connection, so a login that opened two connections, or none,
        // fails.
        p.WaitFor(() => { lock (p.State) return user.Connections == 1; });
    }

    [Fact]
    public void Job5_QQSignInLogsInWithTheQQIdentity()
    {
        using (Player p = new Player()) ThirdPartyLogin(p, "btnQQLogin", "qq", "QQ");
    }

    [Fact]
    public void Job6_WeChatSignInLogsInWithTheWeChatIdentity()
    {
        using (Player p = new Player()) ThirdPartyLogin(p, "btnWechatLogin", "wx", "WeChat");
    }

    [Fact]
    public void Job7_PhoneRegistrationWithTheSmsCodeLogsIn()
    {
        using (Player p = new Player())
        {
            p.Click(Login + "togAgreement");
            p.Click(Login + "btnPhoneFreeRegister");
            // The free-register button opens the shared form, and its title tells the form apart
            // from the reset form, which reuses Panel.
            Assert.Equal(Say("100200012"), p.Text(Panel + "titleText"));

            // A malformed number gets the tip and no code.
            p.Type(Panel + "inputPhone", "1381234567");
            p.Click(Panel + "btnGetVerCode");
            // Checked without a wait: a ten-digit number is refused before any request is sent, so
            // no code is stored for it.
            Assert.True(TipShows(p, "SimpleTip", Say("100200017")));
            Assert.Null(SmsCode(p, "1381234567"));

            string code = GetCode(p, Panel, Phone);
            Assert.NotNull(code);
            // After a code is sent, the countdown takes the place of the button, which blocks a
            // second request.
            Assert.True(Active(p, Panel + "countdown"));
            Assert.False(Active(p, Panel + "btnGetVerCode"));
            p.Type(Panel + "inputVerificationCode", code);
            // The confirm button stays hidden until the password is filled as well.
            Assert.False(Active(p, Panel + "yesBtn"));
            p.Type(Panel + "inputPass", "pass123");
            p.Click(Panel + "yesBtn");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);

            User user = PhoneUser(p, Phone);
            Assert.Equal("pass123", user.Password);
            // The token saved under "tk" must be the one the server gave this user.
            lock (p.State) Assert.Equal(p.State.TokenOf(user), PlayerPrefs.GetString("tk"));
        }
    }

    [Fact]
    public void Job8_PhoneAndPasswordLogIn()
    {
        using (Player p = new Player())
        {
            User user = Registered(p, Phone, "pass123");
            p.Click(Login + "togAgreement");
            p.Click(Login + "btnPhoneUserLogin");
            // dontLoginBtn shows until both fields are filled, and then LoginBtn takes its place.
            Assert.True(Active(p, Win + "dontLoginBtn"));
            Assert.False(Active(p, Win + "LoginBtn"));
            p.Type(Win + "inputPhone", Phone);
            p.Type(Win + "inputPass", "pass123");
            Assert.True(Active(p, Win + "LoginBtn"));
            p.Click(Win + "LoginBtn");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
            p.WaitFor(() => { lock (p.State) return user.Connections == 1; });
            Assert.Equal(user.Gold.ToString(), p.Text(Player.Page + "MainPage/goldNumTxt"));
        }
    }

    [Fact]
    public void Job9_ForgotPasswordSetsTheNewPasswordAndReturnsToTheLoginWindow()
    {
        using (Player p = new Player())
        {
            User user = Registered(p, Phone, "pass123");
            // A codeToken the server never gave for that number is refused.
            using (HttpClient other = new HttpClient())
            using (HttpResponseMessage reply = other.Send(new HttpRequestMessage(HttpMethod.Post, NetWorkConfigUtils.HttpResetPasswordUrl)
                { Content = new FormUrlEncodedContent(Form("phoneNumber", Phone, "newPassword", "forged", "codeToken", "made-up")) }))
            {
                // A separate HttpClient posts straight to the server. The refusal is recognised by
                // the quoted id in the reply body, not by the status code, and the password must
                // stay unchanged.
                Assert.Contains("\"100100043\"", new System.IO.StreamReader(reply.Content.ReadAsStream()).ReadToEnd());
            }
            lock (p.State) Assert.Equal("pass123", user.Password);

            p.Click(Login + "togAgreement");
            p.Click(Login + "btnPhoneUserLogin");
            p.Click(Win + "forgetPasswordBtn");
            Assert.Equal(Say("100300008"), p.Text(Panel + "titleText"));
            // The forgot-password button reuses the register panel under a different title and
            // hides the login window.
            Assert.False(Active(p, Win.TrimEnd('/')));

            string code = GetCode(p, Panel, Phone);
            p.Type(Panel + "inputVerificationCode", code);
            p.Type(Panel + "inputPass", "newpass");
            p.Click(Panel + "yesBtn");
            // A successful reset closes the panel and shows the login window again.
            p.WaitFor(() => Active(p, Win.TrimEnd('/')));
            Assert.False(Active(p, Panel.TrimEnd('/')));
            // The code is used up by the reset, so it cannot be used a second time.
            Assert.Null(SmsCode(p, Phone));

            p.WaitFor(() => TipShows(p, "SimpleTip", Say("100100048")));
            // Makes sure the id has a text entry, so the tip check above cannot pass just because
            // the id itself is shown.
            Assert.NotEqual("100100048", Say("100100048"));
            lock (p.State) Assert.Equal("newpass", user.Password);

            // The old password is refused, the new one logs in.
            p.Type(Win + "inputPhone", Phone);
            p.Type(Win + "inputPass", "pass123");
            p.Click(Win + "LoginBtn");
            p.WaitFor(() => TipShows(p, "SimpleTip", Say("100100045")));
            // After the refusal the player stays on the login page.
            Assert.IsType<LoginPage>(PageManager.Instance.CurrentPage);
            // Only the password is typed again; the number typed before stays in its field.
            p.Type(Win + "inputPass", "newpass");
            p.Click(Win + "LoginBtn");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
        }
    }

    [Fact]
    public void Job11_TestServerButtonSetsTheServerAddressFromItsLabel()
    {
        using (Player p = new Player())
        {
            Assert.Equal("127.0.0.1", p.Text(Login + "testBtnParent/testBtn/Label"));
            p.Click(Login + "testBtnParent/testBtn");
            Assert.Equal("http://127.0.0.1:17653", NetWorkConfigUtils.ipAndPort);
            Assert.Equal("http://127.0.0.1:17653/user/login", NetWorkConfigUtils.HttpLoginUrl);
        }
    }

    [Fact]
    public void Job12_ResetPasswordFromSettingsSetsTheNewPasswordAndLogsOut()
    {
        using (Player p = new Player())
        {
            User user = Registered(p, Phone, "pass123");
            PhoneLogin(p, Phone, "pass123");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
            p.Click(Player.Page + "MainPage/btnSetting");
            // The settings menu opens the reset node, which has its own form with the same field
            // names, so GetCode works on it too.
            p.Click(Player.Page + "MainPage/SettingNode/setBtnsWindow/resetPassword");
            const string reset = Player.Page + "MainPage/ResetPasswordNode/";
            // Before a code is requested, the form shows noBtn and hides the countdown.
            Assert.True(Active(p, reset + "noBtn"));
            Assert.False(Active(p, reset + "countdown"));

            string code = GetCode(p, reset, Phone);
            Assert.True(Active(p, reset + "countdown"));
            Assert.False(Active(p, reset + "btnGetVerCode"));
            p.Type(reset + "inputVerificationCode", code);
            p.Type(reset + "inputPass", "newpass");
            p.Click(reset + "yesBtn");
            // A reset from settings logs out: the game returns to LoginPage with the tip, drops
            // the saved token and the code, and the server sees the connection close.
            p.WaitFor(() => PageManager.Instance.CurrentPage is LoginPage);
            Assert.True(TipShows(p, "SimpleTip", Say("100100048")));
            Assert.False(PlayerPrefs.HasKey("tk"));
            Assert.Null(SmsCode(p, Phone));
            p.WaitFor(() => { lock (p.State) return user.Connections == 0; });
            lock (p.State) Assert.Equal("newpass", user.Password);

            // The old password is refused, the new one logs in.
            PhoneLogin(p, Phone, "pass123");
            p.WaitFor(() => TipShows(p, "SimpleTip", Say("100100045")));
            Assert.IsType<LoginPage>(PageManager.Instance.CurrentPage);
            p.Type(Win + "inputPass", "newpass");
            p.Click(Win + "LoginBtn");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
        }
    }

    [Fact]
    public void Job14_LoginElsewhereKicksWithTheReasonAndTheOldConnectionIsRefused()
    {
        using (Player p = new Player())
        {
            User user = Registered(p, Phone, "pass123");
            PhoneLogin(p, Phone, "pass123");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
            // The token is kept so that the server can be checked afterwards for having dropped
            // it.
            string oldToken = PlayerPrefs.GetString("tk");

            // The same account logs in on another device.
            using (HttpClient other = new HttpClient())
            using (HttpResponseMessage reply = other.Send(new HttpRequestMessage(HttpMethod.Post, NetWorkConfigUtils.HttpLoginUrl)
                { Content = new FormUrlEncodedContent(Form("loginType", "4", "phoneNumber", Phone, "password", "pass123")) }))
            {
                // Only the second login has to succeed; its effect is seen through the first
                // client's alert tip and the old token being gone.
                reply.EnsureSuccessStatusCode();
            }
            // KickReason is read from the server's handlers, so the alert must show the exact
            // reason that was sent.
            p.WaitFor(() => TipShows(p, "AlertTip", AccountHandlers.KickReason));
            lock (p.State) Assert.Null(p.State.UserOfToken(oldToken));

            // Its heartbeat still carries the old token: SYSTEM_ERROR ERROR_TOKEN, shown through SystemErrorConfig.
            p.WaitFor(() => TipShows(p, "SimpleTip", Say("770105000")), 12);
            Assert.NotEqual("770105000", Say("770105000"));

            // Confirming the alert returns to the login page and removes the saved token.
            p.Click(Tips + "AlertTip/BtnSure");
            p.WaitFor(() => PageManager.Instance.CurrentPage is LoginPage);
            Assert.False(PlayerPrefs.HasKey("tk"));
        }
    }

    [Fact]
    public void Rules_MalformedNumbersWrongCodeAndWrongPasswordAreRefused()
    {
        using (Player p = new Player())
        {
            p.Click(Login + "togAgreement");
            p.Click(Login + "btnPhoneFreeRegister");
            // Each value, the empty one included, must bring the tip with no request made and
            // leave the code button usable for another try.
            foreach (string bad in new[] { "", "12345678901", "138123456789", "1381234567a" })
            {
                p.Type(Panel + "inputPhone", bad);
                p.Click(Panel + "btnGetVerCode");
                Assert.True(TipShows(p, "SimpleTip", Say("100200017")), bad);
                Assert.True(Active(p, Panel + "btnGetVerCode"));
            }
            // None of the numbers reached the server, so no code is stored for any of them.
            lock (p.State) Assert.Empty(p.State.PhoneCodes);

            string code = GetCode(p, Panel, Phone);
            // Picks a code that is sure to differ from the real one: 000000, unless that is the
            // real code, in which case 000001.
            p.Type(Panel + "inputVerificationCode", code == "000000" ? "000001" : "000000");
            p.Type(Panel + "inputPass", "pass123");
            p.Click(Panel + "yesBtn");
            p.WaitFor(() => TipShows(p, "SimpleTip", "验证码错误"));
            Assert.IsType<LoginPage>(PageManager.Instance.CurrentPage);
            // The wrong code creates no account for the number.
            Assert.Null(PhoneUser(p, Phone));

            // The account is created only now, so the failed registration above could not have
            // found it.
            Registered(p, Phone, "pass123");
            p.Click(Panel + "closeBtn");
            p.Click(Login + "btnPhoneUserLogin");
            // A ten-digit number is refused before any request, so the check that follows needs no
            // wait.
            p.Type(Win + "inputPhone", "2381234567");
            p.Type(Win + "inputPass", "pass123");
            p.Click(Win + "LoginBtn");
            Assert.True(TipShows(p, "SimpleTip", Say("100200017")));
            p.Type(Win + "inputPhone", Phone);
            p.Type(Win + "inputPass", "wrong");
            p.Click(Win + "LoginBtn");
            p.WaitFor(() => TipShows(p, "SimpleTip", Say("100100045")));
            // The loading overlay goes with the refusal, so the player can try again.
            p.WaitFor(() => NodeManager.GetNode<LoadingNode>() == null);
            Assert.NotEqual("100100045", Say("100100045"));
            Assert.IsType<LoginPage>(PageManager.Instance.CurrentPage);
            // A refused login saves no token.
            Assert.False(PlayerPrefs.HasKey("tk"));
        }
    }
}
