/*
 * Wraps a RoleHead with a ready marker. ShowHead forwards the profile and sets the marker, which
 * defaults to not ready when isReady is omitted, and SetReady does nothing when the marker is
 * unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class BattleReadyPlayer : MonoBehaviour
{
    public RoleHead PlayerHead;
    public GameObject Ready;
    public void ShowHead(string name, int vip, string userid, string nickName, Sprite head, int level, int _sex = 0, bool isReady = false)
    {
        PlayerHead.ShowHead(name, vip, userid, nickName, head, level, _sex);
        SetReady(isReady);
    }

    public void SetReady(bool isReady)
    {
        if (Ready)
        {
            Ready.SetActive(isReady);
        }
    }
}
