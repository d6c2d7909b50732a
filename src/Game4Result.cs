/*
 * Shows a win or fail picture that grows over 0.7 s and then shrinks over 0.3 s. The optional
 * callback runs after the shrink ends. LoadRound hides the panel and sets it to zero scale so the
 * grow starts from nothing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

namespace Game4Page;

[Hotfix(HotfixFlag.Stateless)]
public class Game4Result : MonoBehaviour
{
    public Game4Pass GamePass;
    public Image Pic;
    public Sprite Win;
    public Sprite Fail;

    /// <summary>
    /// 加载每轮的信息
    /// </summary>
    public void LoadRound(Game4Pass gamePass)
    {
        GamePass = gamePass;
        this.gameObject.SetActive(false);
        transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// 设置结果
    /// </summary>
    /// <param name="_res"></param>
    public void SetResult(bool _res, UnityAction ua = null)
    {
        if (_res)
        {
            Pic.sprite = Win;
        }
        else
        {
            Pic.sprite = Fail;
        }

        this.gameObject.SetActive(true);
        // The full show-and-hide sequence takes 1.0 s before ua runs.
        Tweener tw = transform.DOScale(Vector3.one, 0.7f);
        tw.OnComplete(() =>
        {
            Tweener tw1 = transform.DOScale(Vector3.zero, 0.3f);
            tw1.OnComplete(() =>
            {
                if (ua != null)
                {
                    ua();
                    // Clearing the captured callback stops it from running twice within this
                    // closure.
                    ua = null;
                }
            });
        });
    }
}
