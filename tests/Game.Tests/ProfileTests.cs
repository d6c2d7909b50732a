using System.Collections.Generic;
using System.Net.Http;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Profile and settings jobs (24-40 of the job list).</summary>
public class ProfileTests
{
    const string Main = Player.Page + "MainPage/";
    const string Info = Main + "UserInfoNode/";
    const string Settings = Main + "SettingNode/setBtnsWindow/";
    const string Tips = "Canvas/TipManager/";

    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    static bool Shows(Player p, string path)
    {
        GameObject go = p.Find(path);
        return go && go.activeInHierarchy;
    }

    static bool TipShows(Player p, string text)
    {
        return Shows(p, Tips + "SimpleTip") && p.Text(Tips + "SimpleTip/Text") == text;
    }

    static string SpriteOf(Player p, string path) { return p.Find(path).GetComponent<Image>().sprite.name; }

    /// <summary>Logs in as a visitor and opens the own profile from the main page's head.</summary>
    static User OpenProfile(Player p)
    {
        p.LoginAsVisitor();
        p.Click(Main + "btnHead");
        p.WaitFor(() => Shows(p, Info + "InfoPage/myTrackPage/trackItemParent/trackItemPfb(Clone)"));
        return p.Me;
    }

    /// <summary>Another player's account, made by the server's own visitor login over HTTP.</summary>
    static User SecondPlayer(Player p, string machineCode, string nick)
    {
        using (HttpClient http = new HttpClient())
        {
            http.PostAsync(NetWorkConfigUtils.HttpLoginUrl, new FormUrlEncodedContent(new Dictionary<string, string>
                { { "loginType", "3" }, { "machineCode", machineCode } })).Wait();
        }
        lock (p.State)
        {
            User user = p.State.FindUser(u => u.MachineCode == machineCode);
            user.Nick = nick;
            return user;
        }
    }

    [Fact]
    public void Job24_OwnProfileShowsTheServersValues()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            Assert.Equal("ID：" + me.UserId, p.Text(Info + "userId"));
            Assert.Equal(me.Nick, p.Text(Info + "nickNameText"));
            Assert.Equal(Say("350100001"), p.Text(Info + "title"));
            Assert.Equal(Say("350100012"), p.Text(Info + "btnUpdatePhone/PhoneText"));
            Assert.Equal("default_head", SpriteOf(p, Info + me.UserId + "/Head"));
            Assert.Equal(Say("651000002"), p.Text(Info + "InfoPage/myTrackPage/trackItemParent/trackItemPfb(Clone)/trackContent"));
            Assert.True(Shows(p, Info + "modificationBtn") && Shows(p, Info + "btnShareBrain") && Shows(p, Info + "ToggleVip"));
            Assert.False(Shows(p, Info + "topInfoMask"));
        }
    }

    [Fact]
    public void Job25_NicknameSexAndAgeAreSaved()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            p.Click(Info + "modificationBtn");
            p.Type(Info + "ModifyPanl/nickName", "小明");
            p.Click(Info + "ModifyPanl/1");
            p.Click(Info + "ModifyPanl/confirmBtn");
            p.WaitFor(() => p.Text(Info + "nickNameText") == "小明");
            lock (p.State)
            {
                Assert.Equal("小明", me.Nick);
                Assert.Equal(1, me.Sex);
            }
            Assert.False(Shows(p, Info + "ModifyPanl"));
            Assert.Equal("common_sex_1", SpriteOf(p, Info + me.UserId + "/Sex"));
            Assert.Equal("小明", p.Text(Main + me.UserId + "/NickName"));
        }
    }

    [Fact]
    public void EmptyOrIllicitNicknameKeepsTheOldOne()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            string old = me.Nick;
            foreach (string nick in new[] { "", "管理员" })
            {
                p.Click(Info + "modificationBtn");
                p.Type(Info + "ModifyPanl/nickName", nick);
                p.Click(Info + "ModifyPanl/-1");
                p.Click(Info + "ModifyPanl/confirmBtn");
                p.WaitFor(() => { lock (p.State) return me.Sex == -1; });
                me.Sex = 0;
                Assert.Equal(old, me.Nick);
                p.WaitFor(() => p.Find(Info + "ModifyPanl/nickName").GetComponent<InputField>().text == old);
            }
            Assert.Equal(old, p.Text(Info + "nickNameText"));
        }
    }

    [Fact]
    public void Job26_SignatureIsSaved()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            p.Type(Info + "signInuput", "每天进步一点");
            p.WaitFor(() => TipShows(p, Say("350100025")));
            lock (p.State) Assert.Equal("每天进步一点", me.Sign);
            Assert.Equal("每天进步一点", UserInfoModel.Instance.personalitySignature);
        }
    }

    [Fact]
    public void Job27_PresetHeadIsChosen()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            p.Click(Info + "resetHeadBtn");
            p.Click(Info + "ResetHeadPanl/heads/head_3");
            p.Click(Info + "ResetHeadPanl/confirmBtn");
            p.WaitFor(() => SpriteOf(p, Info + me.UserId + "/Head") == "head_3");
            lock (p.State) Assert.Equal("head_3", me.HeadImgUrl);
            Assert.False(Shows(p, Info + "ResetHeadPanl"));
            Assert.Equal("head_3", SpriteOf(p, Main + me.UserId + "/Head"));
        }
    }

    [Fact]
    public void HeadMissingFromTheBundleIsFetchedFromTheServerOrFallsBackToDefault()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            string url = NetWorkConfigUtils.ipAndPort + "/image/wx_amy.png";
            Sprite fetched = null, failed = null;
            RuntimeTool.LoadHeadImage(url, s => fetched = s);
            RuntimeTool.LoadHeadImage("http://127.0.0.1:1/none.png", s => failed = s);
            p.WaitFor(() => fetched && failed);
            Assert.Equal(url, fetched.name);
            Assert.Equal("default_head", failed.name);
        }
    }

    [Fact]
    public void Job28_PhoneIsBoundWithTheServersCode()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            string node = Main + "BindPhoneNode/";
            p.Click(Info + "btnUpdatePhone");
            p.WaitFor(() => Shows(p, node + "title"));
            Assert.Equal(Say("350100012"), p.Text(node + "title"));

            p.Type(node + "inputPhone", "1381234567");
            p.Click(node + "btnGetVerCode");
            Assert.True(TipShows(p, Say("100200017")));

            p.Type(node + "inputPhone", "13812345678");
            p.Click(node + "btnGetVerCode");
            p.WaitFor(() => { lock (p.State) return me.PendingPhoneCode != null; });
            p.Type(node + "inputVerificationCode", "000000");
            p.Click(node + "btnBind");
            Assert.True(TipShows(p, Say("100100038")));

            string code;
            lock (p.State) code = me.PendingPhoneCode;
            p.WaitFor(() => NodeManager.GetNode<BindPhoneNode>().code == code);
            p.Type(node + "inputVerificationCode", code);
            p.Click(node + "btnBind");
            p.WaitFor(() => NodeManager.GetNode<BindPhoneNode>() == null);
            lock (p.State) Assert.Equal("13812345678", me.Phone);

            p.Click(Main + "btnHead");
            p.WaitFor(() => Shows(p, Info + "btnUpdatePhone") && p.Text(Info + "btnUpdatePhone/PhoneText") == "138****5678");
            p.Click(Info + "btnUpdatePhone");
            p.WaitFor(() => Shows(p, node + "title"));
            Assert.Equal(Say("350100030"), p.Text(node + "title"));
        }
    }
}
