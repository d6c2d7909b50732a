/*
 * Drives one player's panel in a head-to-head match. Init fills the head from a match record and
 * InitSelf fills it from the local user model. The three setters pass score, fail count and slider
 * fill straight to the child widgets.
 */
using UnityEngine;
using XLua;
[Hotfix]
public class BattlePlayer : MonoBehaviour
{
    public RoleHead RoleHead;
    public TopScore Score;
    public TopScoring Scoring;
    public TopSlider Slider;
    public void Init(BattlePlayerInfo PlayerInfo)
    {
        RoleHead.ShowHead(PlayerInfo.EmenyName, PlayerInfo.Vip, PlayerInfo.User.userId, PlayerInfo.User.nickName, PlayerInfo.Head,PlayerInfo.User.battleLevel,PlayerInfo.User.sex);
    }
    public void InitSelf()
    {
        // The local name joins the model's name and level, so a name "A" at level 3 shows as "A -
        // Lv.3"; the opponent's name from Init is shown as given.
        string m_Name = string.Format("{0} - Lv.{1}", UserInfoModel.Instance.currentName, UserInfoModel.Instance.currentNameLevel);
        RoleHead.ShowHead(m_Name, UserInfoModel.Instance.vipLevel, UserInfoModel.Instance.userId, UserInfoModel.Instance.nick, UserInfoModel.Instance.headImg, UserInfoModel.Instance.battleLevel, UserInfoModel.Instance.sex);
    }
    public void SetScoring(int _value1, int _value2)
    {
        Scoring.SetData(_value1, _value2);
    }
    public void SetFill(float _value)
    {
        Slider.SetData(_value);
    }
    public void SetScore(int _value)
    {
        Score.SetData(_value);
    }
}
