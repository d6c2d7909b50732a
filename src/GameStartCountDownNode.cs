/*
 * Shows a 3-2-1 countdown on a float node. Each digit is set and its CommonAnimation played, and
 * the animation's scaleEndAction starts the next digit. After "1" the optional callback runs and
 * the node closes. The static instance is cleared when the node is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameStartCountDownNode : Node
{
    public static GameStartCountDownNode instance;

    public Text text;
    CommonAnimation txtCA;
    
    /// <summary>
    /// 打开游戏开始倒计时
    /// </summary>
    public static void OpenNode(UnityEngine.Events.UnityAction ua = null)
    {
        instance = NodeManager.OpenFloatNode<GameStartCountDownNode>();
        //设为非普通Node且非Float
        if (instance.transform.parent != PageManager.Instance.transform)
        {
            // Keeps the node alive across page changes when it is not placed directly under the
            // PageManager, so a page switch does not cut the countdown short.
            NodeManager.DontDestroyAtChangePage(instance);
        }
        // txtCA must be set before StartCountDown, because PlayTextEffect assigns its
        // scaleEndAction.
        instance.txtCA = instance.text.GetComponent<CommonAnimation>();
        instance.StartCountDown(ua);
    }

    private void OnDestroy()
    {
        instance = null;
    }

    void StartCountDown(UnityEngine.Events.UnityAction ua)
    {
        AudioManager.Instance.PlayTempSound("GameCountDown");
        PlayTextEffect("3", () =>
        {
            PlayTextEffect("2", () =>
            {
                PlayTextEffect("1", () =>
                {
                    // The callback runs before Close, while the node is still open.
                    if (ua != null)
                        ua();
                    Close();
                });
            });
        });
    }

    void PlayTextEffect(string showText, UnityEngine.Events.UnityAction callback)
    {
        SetText(showText);
        txtCA.scaleEndAction = callback;
        txtCA.Play();
    }

    void SetText(string data)
    {
        text.text = data;
    }
}
