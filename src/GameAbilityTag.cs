/*
 * Marks one ability tab with its BRAIN_TYPE and forwards clicks to the owning ChallengingTaskPage,
 * which decides whether to request a new list. SetProperty must run before any click, because the
 * handler uses Page.
 */
using UnityEngine;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameAbilityTag : MonoBehaviour
{
    #region 变量
    public BRAIN_TYPE Type;
    public Tab Toggle;

    private ChallengingTaskPage Page;
    #endregion

    #region 方法
    public void SetProperty(ChallengingTaskPage _page)
    {
        Page = _page;

        UGUIEventListener.Get(gameObject, "BtnPageChange").onClick = OnSelectGameAbility;
    }

    private void OnSelectGameAbility(GameObject go)
    {
        Page.OnSelectGameAbility(Type);
    }

    /// <summary>
    /// Lights this tab. It turns off the inner highlight of tabs whose names differ from this one,
    /// and lights this tab's inner highlight when _type equals the page's CurAbility.
    /// </summary>
    public void ToggleStatus(BRAIN_TYPE _type)
    {
        // 鼠标点击，高亮状态
        Toggle.transform.Find("Light").gameObject.SetActive(true);

        int abilityCount = Page.AbilityTypeNode.transform.childCount;
        for (int i = 0; i < abilityCount; i++)
        {
            if(Page.AbilityTypeNode.transform.GetChild(i).name != gameObject.name)
            {
                Page.AbilityTypeNode.transform.GetChild(i).transform.Find("Light").GetChild(0).gameObject.SetActive(false);
            }

            if(_type == Page.CurAbility)
            {
                Toggle.transform.Find("Light").GetChild(0).gameObject.SetActive(true);
            }
        }
    }
    #endregion
}
