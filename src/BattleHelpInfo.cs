/*
 * Help panel owned by BattleCentreNode, which links itself through Init and then hides the panel.
 * The close button hides it again, and SetInfo replaces its text.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;
using XLua;
[Hotfix]
public class BattleHelpInfo : MonoBehaviour
{
    public BattleCentreNode BaseNode;
    public GameObject BtnClose;
    public Text Info;
    public void Init(BattleCentreNode battleCentreNode)
    {
        this.BaseNode = battleCentreNode;
         UGUIEventListener.Get(BtnClose, "BtnClick").onClick = OnClose;
    }
    public void SetInfo(string _str)
    {
        Info.text = _str;
    }
 
    public void IsShow(bool _res)
    {
        gameObject.SetActive(_res);
    }
    void OnClose(GameObject go)
    {
        IsShow(false);
    }
}
