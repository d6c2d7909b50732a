using GameServer;
using UnityEngine;
using Xunit;

/// <summary>Start-up and login jobs (1-4, 10, 13 of the job list).</summary>
public class StartTests
{
    [Fact]
    public void Job4_VisitorLoginNeedsTheAgreementThenOpensMainPageWithTheServersValues()
    {
        using (Player p = new Player())
        {
            p.Click(Player.Page + "LoginPage/btnVisitorLogin");
            p.Wait(0.5f);
            Assert.IsType<LoginPage>(PageManager.Instance.CurrentPage);
            Assert.Null(p.Me);

            p.LoginAsVisitor();
            User me = p.Me;
            Assert.Equal(me.Gold.ToString(), p.Text(Player.Page + "MainPage/goldNumTxt"));
            Assert.Equal(me.Power + "/" + me.PowerUpLimit, p.Text(Player.Page + "MainPage/powerNumTxt"));
        }
    }
}
