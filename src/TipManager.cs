/*
 * Shows prompt panels above pages and nodes, one panel per TipType, built on first use and then
 * reused. OpenTip writes the text, stores that type's sure and cancel callbacks, brings the panel
 * to the front and shows it. A SimpleTip also starts a realtime timer that hides it. Button
 * handlers look the callbacks up at click time, so they run whatever the latest OpenTip of that
 * type stored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 提示框管理，在 Canvas 下的 "TipManager" 物体上，盖在页面和节点上面。
/// 每种提示一个面板（Canvas/TipManager/AlertTip），子物体 "Text" 显示文字，
/// "BtnSure"（AlertTip、ChooseTip）和 "BtnCancel"（ChooseTip）先关闭面板再执行各自的回调。
/// SimpleTip 在 waitTime 秒（未给时 2 秒）后消失。
/// </summary>
public class TipManager : MonoBehaviour
{
    static TipManager _instance;

    public static TipManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject managerObj = new GameObject("TipManager", typeof(RectTransform));
                // The manager sits beside the pages under PageManager's parent, and false keeps
                // the new object's local layout values.
                managerObj.transform.SetParent(PageManager.Instance.transform.parent, false);
                _instance = managerObj.AddComponent<TipManager>();
            }
            return _instance;
        }
    }

    const float SimpleTipTime = 2f;

    Dictionary<TipType, GameObject> tips = new Dictionary<TipType, GameObject>();
    Dictionary<TipType, UnityAction> sureActions = new Dictionary<TipType, UnityAction>();
    Dictionary<TipType, UnityAction> cancelActions = new Dictionary<TipType, UnityAction>();
    Coroutine simpleTipCoroutine;

    /// <summary>
    /// 打开提示
    /// </summary>
    /// <param name="waitTime">SimpleTip 显示的秒数，0 为默认</param>
    /// <param name="sureAction">点确定后执行</param>
    /// <param name="cancelAction">点取消后执行</param>
    public void OpenTip(TipType type, string text, float waitTime = 0f, UnityAction sureAction = null, UnityAction cancelAction = null)
    {
        GameObject tip = GetTip(type);
        tip.transform.Find("Text").GetComponent<Text>().text = text;
        // Callbacks are stored even when null, so reopening a tip clears the ones from its last
        // opening: an AlertTip opened without sureAction after one with it just closes on BtnSure.
        sureActions[type] = sureAction;
        cancelActions[type] = cancelAction;
        // As the last sibling, this panel draws over the other tip panels.
        tip.transform.SetAsLastSibling();
        tip.SetActive(true);
        if (type == TipType.SimpleTip)
        {
            // Stopping the old timer gives each new SimpleTip its full time: one opened at 0s and
            // another at 1.5s closes at 3.5s with the 2s default, not at 2s.
            if (simpleTipCoroutine != null)
                StopCoroutine(simpleTipCoroutine);
            // A waitTime of 0 or below falls back to SimpleTipTime.
            simpleTipCoroutine = StartCoroutine(CloseSimpleTip(waitTime > 0 ? waitTime : SimpleTipTime));
        }
    }

    /// <summary>
    /// 关闭某种提示
    /// </summary>
    public void CloseTipByType(TipType type)
    {
        GameObject tip;
        // A type never opened has no panel, so closing it does nothing.
        if (tips.TryGetValue(type, out tip))
            tip.SetActive(false);
    }

    IEnumerator CloseSimpleTip(float waitTime)
    {
        // A realtime wait, so the tip still closes while Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(waitTime);
        simpleTipCoroutine = null;
        CloseTipByType(TipType.SimpleTip);
    }

    GameObject GetTip(TipType type)
    {
        GameObject tip;
        if (tips.TryGetValue(type, out tip))
            return tip;
        tip = new GameObject(type.ToString(), typeof(RectTransform));
        tip.transform.SetParent(transform, false);
        GameObject textObj = new GameObject("Text", typeof(RectTransform));
        textObj.transform.SetParent(tip.transform, false);
        textObj.AddComponent<Text>();
        // SimpleTip gets no button; AlertTip and ChooseTip get BtnSure, and only ChooseTip gets
        // BtnCancel.
        if (type != TipType.SimpleTip)
            AddButton(tip, "BtnSure", type, sureActions);
        if (type == TipType.ChooseTip)
            AddButton(tip, "BtnCancel", type, cancelActions);
        // Add is safe from duplicates because a type found in tips has already returned above.
        tips.Add(type, tip);
        return tip;
    }

    void AddButton(GameObject tip, string buttonName, TipType type, Dictionary<TipType, UnityAction> actions)
    {
        GameObject button = new GameObject(buttonName, typeof(RectTransform));
        button.transform.SetParent(tip.transform, false);
        // "BtnClick" is the click sound given to the button's listener.
        UGUIEventListener.Get(button, "BtnClick").onClick = go =>
        {
            // The panel hides before the callback runs, so the callback can open the same tip
            // again.
            tip.SetActive(false);
            // The action is read here rather than captured when the button is made, so the latest
            // OpenTip's callback runs.
            UnityAction action = actions[type];
            if (action != null)
                action();
        };
    }
}
