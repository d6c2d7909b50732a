/*
 * Shows a battle rank as a name, a rank sprite and a ring of star items, one for each sub-level.
 * SetInfo rebuilds the stars from BattleLevelManager's maximum for the level. It then sets the
 * name and sprite, lights the first battleLevelNum stars and, if the image has a TextTip, writes
 * its tip text. Star objects are pooled: TryRecycleAll deactivates the current stars into
 * recycleList, and Creator reuses those before it instantiates new ones. StarAnim expects the
 * stars to be built already.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class RankingLevelItmp : MonoBehaviour
{
    private List<GameObject> recycleList;//回收列表

    public Image battleLevelImg;//战斗等级Img
    public MultilingualText battleLevelNameText;//战斗等级名称Text
    private RankingLevelNumItmp[] battleLevelNums;//战斗小等级星星对象数组
    public Transform battleLevelNumParent;//战斗小等级星星父类
    public GameObject battleLevelNumPrefab;//战斗小等级星星预制件

    public RankingLevelItmp()
    {
        // The list is created here so that Creator and TryRecycleAll can use it before any other
        // setup runs.
        recycleList = new List<GameObject>();
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    public void Init()
    {
        SetInfo(UserInfoModel.Instance.battleLevel, UserInfoModel.Instance.battleLevelNum);
    }

    /// <summary>
    /// 设置段位信息
    /// </summary>
    public void SetInfo(int battleLevel, int battleLevelNum)
    {
        CreatorBattleLevelNumItmp(BattleLevelManager.Instance.GetBattleMaxLevelNum(battleLevel));
        SetBattleLevel(battleLevel);
        SetBattleLevelNum(battleLevelNum);

        if (battleLevelImg.GetComponent<TextTip>() != null)
        {
            // The looked-up string is used as a format string, with the level name and the
            // sub-level count as its arguments.
            string info = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("200100028"), BattleLevelManager.Instance.GetBattleLevelName(battleLevel), battleLevelNum);
            battleLevelImg.GetComponent<TextTip>().tipContent = info;
        }
    }

    /// <summary>
    /// 创建器 小等级星星
    /// </summary>
    /// <param name="maxNum"></param>
    public void CreatorBattleLevelNumItmp(int maxNum)
    {
        // The previous stars are returned to the pool first, so a rebuild with the same count
        // reuses them and creates nothing new.
        TryRecycleAll();

        // When maxNum is zero or less, battleLevelNums stays null after recycling, so
        // SetBattleLevelNum and StarAnim have no stars to work on.
        if (maxNum > 0)
        {
            // With maxNum 4, width is 90, so the stars get angles -90, -180, -270 and -360, and
            // the last one completes the circle.
            float width = 360f / maxNum;     //一个段位格子的大小

            float curAngle = 0;  //计算上一个段位角度

            battleLevelNums = new RankingLevelNumItmp[maxNum];
            for (int i = 0; i < maxNum; i++)
            {
                curAngle -= width;
                GameObject obj = Creator();
                battleLevelNums[i] = obj.GetComponent<RankingLevelNumItmp>();
                battleLevelNums[i].Init(curAngle);
            }
        }
    }

    /// <summary>
    /// 设置等级信息
    /// </summary>
    public void SetBattleLevel(int battleLevel)
    {
        battleLevelNameText.SetText(BattleLevelManager.Instance.GetBattleLevelName(battleLevel));
        Sprite danSprite = GameDanManager.GetDanSprite(battleLevel);
        battleLevelImg.sprite = danSprite;
    }

    /// <summary>
    /// 设置等级 星星信息
    /// </summary>
    public void SetBattleLevelNum(int battleLevelNum)
    {
        // A battleLevelNum larger than the star count changes nothing. Otherwise the stars with an
        // index below it are lit, so 3 of 5 lights indices 0 to 2.
        if (battleLevelNums != null && battleLevelNums.Length >= battleLevelNum)
        {
            for (int i = 0; i < battleLevelNums.Length; i++)
            {
                battleLevelNums[i].SetResult(i < battleLevelNum);
            }
        }
    }

    public void StarAnim(bool result, int battleLevelNum)
    {
        // Only a true result plays the animation, on the star at battleLevelNum - 1.
        // battleLevelNum must therefore be between 1 and the star count, and the stars must exist.
        if (result == true)
        {
            for (int i = 0; i < battleLevelNums.Length; i++)
            {
                if (battleLevelNums[battleLevelNum - 1].show.GetComponent<CommonAnimation>())
                {
                    battleLevelNums[battleLevelNum - 1].show.GetComponent<CommonAnimation>().Play();
                    battleLevelNums[battleLevelNum - 1].show.GetComponent<CommonAnimation>().isAutoPlay = true;
                }
            }
        }
    }

    //=================================================
    /// <summary>
    /// 回收
    /// </summary>
    private void TryRecycleAll()
    {
        if (battleLevelNums != null && battleLevelNums.Length > 0)
        {
            for (int i = 0; i < battleLevelNums.Length; i++)
            {
                battleLevelNums[i].gameObject.SetActive(false);
                recycleList.Add(battleLevelNums[i].gameObject);
                // Recycled objects are kept only in recycleList. The array is dropped so the next
                // build allocates a fresh one.
                battleLevelNums[i] = null;
            }
            battleLevelNums = null;
        }
    }

    /// <summary>
    /// 创建器
    /// </summary>
    /// <returns></returns>
    private GameObject Creator()
    {
        GameObject obj = null;
        if (recycleList.Count > 0)
        {
            // Pooled objects are taken from the front of the list and keep the parent they had
            // before.
            obj = recycleList[0];
            recycleList.RemoveAt(0);
            obj.gameObject.SetActive(true);
        }
        else
        {
            // New stars are created under battleLevelNumParent.
            obj = Instantiate<GameObject>(battleLevelNumPrefab, battleLevelNumParent);
        }
        return obj;
    }
}
