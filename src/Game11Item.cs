/*
 * A clickable Game11 element. When enabled it starts a timer of elementStayTime*stayTimeRatio and
 * reports a miss if it is still unresolved when the timer ends. Clicks either count toward
 * clickCount or resolve the item at once based on the sign of score. Resolving reports to the page
 * and plays an animation whose end callback calls DisplaySelf, which reparents the item and passes
 * it to page.RefreshElementList. The isWillDisplay flag stops an item from being resolved twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

[Hotfix]
public class Game11Item : MonoBehaviour
{
    public Game11Page page;
    /// <summary>
    /// 元素Id
    /// </summary>
    public int id;
    //元素停留时间占比
    public float stayTimeRatio;
    public int score; public CommonAnimation HitAnim;


    /// <summary>
    /// 错误动画
    /// </summary>
    public CommonAnimation WrongAnim;
    /// <summary>
    /// 正确动画
    /// </summary>
    public CommonAnimation RightAnim;

    [SerializeField]
    private int clickCount;

    [SerializeField]
    private int currentClickCount;

    float stayTime;

    [HideInInspector]
    public bool isWillDisplay = false;
    private void Awake()
    {
        // The page and its current config must already be set when the item wakes. stayTime is
        // fixed here, and only RefreshData recomputes it.
        stayTime = page.game11DataModel.currentConfig.elementStayTime * stayTimeRatio;
    }
    // Start is called before the first frame update
    void Start()
    {
        UGUIEventListener.Get(gameObject).onClick = Click;
        RightAnim.scaleEndAction = DisplaySelf;
        WrongAnim.angleEndAction = DisplaySelf;
    }

    private void OnEnable()
    {
        StartCoroutine(TimeDestroy());
    }

    IEnumerator TimeDestroy()
    {
        yield return new WaitForSecondsRealtime(stayTime);
        // Skips the miss when a click has already resolved the item.
        if(!isWillDisplay)
        {
            Invalid(ActionResultEnum.MISS);
        }
    }


    void Click(GameObject go)
    {
        if(isWillDisplay)
        {
            return;
        }
        HitAnim.gameObject.SetActive(true);
        //将上一个点击过的对象消失

        if(page.lastClickItem && !page.lastClickItem.Equals(this) && page.lastClickItem.currentClickCount != 0 && page.lastClickItem.currentClickCount < page.lastClickItem.clickCount && !page.lastClickItem.isWillDisplay)
        {
            page.lastClickItem.Invalid(ActionResultEnum.WRONG);
        }


        if (clickCount > 1)//如果需要点击的次数超过一次，当前点击计数递增
        {
            currentClickCount++;
            // For example, with clickCount 3 the third click resolves the item as right.
            // Multi-click items never look at score.
            if (currentClickCount >= clickCount)//达到计数后，command正确
            {
                Invalid(ActionResultEnum.RIGHT);
            }
        }
        else
        {

            if (score > 0)
            {
                Invalid(ActionResultEnum.RIGHT);
            }
            else
            {
                Invalid(ActionResultEnum.WRONG);
            }
                        
        }
        page.lastClickItem = this;
    }

    /// <summary>
    /// 元素失效动作(区别于TimeDestroy)
    /// </summary>
    /// <param name="actoin">目标元素消失原因</param>
    public void Invalid(ActionResultEnum actoin)
    {
        switch (actoin)
        {
            case ActionResultEnum.MISS://自然消失
                page.MissingAction(1, id);
                // A scoring item that was missed plays the wrong animation, which ends in
                // DisplaySelf. A non-scoring item is displayed and hidden immediately.
                if (score>0)
                {
                    WrongAnim.Play();
                }
                else
                {
                    DisplaySelf();
                    gameObject.SetActive(false);
                }


                break;
            case ActionResultEnum.RIGHT:
                page.RightAction(1, id,-1);
                RightAnim.Play();             
                break;
            case ActionResultEnum.WRONG:
                page.WrongAction(1, id, -1);
                WrongAnim.Play();       
                break;
            
             
        }

        //防止本游戏的动画结束方法执行两次
        isWillDisplay = true;
    }

    //将元素显示在上层
    void DisplaySelf()
    {
        // Resets the click progress so that a reused item starts from zero clicks.
        currentClickCount = 0;
        SetDisplay();
        page.RefreshElementList(this);
    }

    public void RefreshData(Game11Item gi)
    {
        id = gi.id;
        stayTimeRatio = gi.stayTimeRatio;
        score = gi.score;
        clickCount = gi.clickCount;
        currentClickCount = gi.currentClickCount;

        GetComponent<Image>().sprite = gi.GetComponent<Image>().sprite;
        GetComponent<Image>().SetNativeSize();


        isWillDisplay = gi.isWillDisplay;

        // The stay time is recomputed from the source item's page config and ratio, because Awake
        // only calculates it once.
        stayTime = gi.page.game11DataModel.currentConfig.elementStayTime * gi.stayTimeRatio;
    }


    public void SetDisplay()
    {
        transform.SetParent(page.displayGroupParent);
    }
}
