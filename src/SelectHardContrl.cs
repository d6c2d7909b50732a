/*
 * Builds the difficulty selector. ReflushLevelConfigInfo hides itself when disabled; otherwise it
 * destroys the old items and creates one SelectHardItem per GameHardLevel config in a shared
 * ToggleGroup. It selects the item whose minLevel..maxLevel range contains CurGameLevel. Items
 * call RepState when tapped, which clears every toggle and re-enables the current selection.
 * SelectHard writes the chosen item's level and grade into GameManager.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SelectHardContrl : MonoBehaviour
{
    public GameObject LevelItemPfb;
    public Transform LevelItemParent;

    private List<SelectHardItem> itemList;
    private SelectHardItem curSelectItem;

    public void ReflushLevelConfigInfo(bool _isEnable)
    {
        if (!_isEnable)
        {
            gameObject.SetActive(false);

            return;
        }

        gameObject.SetActive(true);
        // ClearItem also creates itemList on first use, so it must run before the loop adds to it.
        ClearItem();
        curSelectItem = null;
        List<GameHardLevel> levelConfigInfos = GameManager.Instance.GetGameHardConfig();

        for (int i = 0; i < levelConfigInfos.Count; i++)
        {
            GameObject level = Instantiate(LevelItemPfb);
            level.transform.SetParent(LevelItemParent, false);
            SelectHardItem selectHardItem = level.GetComponent<SelectHardItem>();
            selectHardItem.toggle.group = (LevelItemParent.GetComponent<ToggleGroup>());
            selectHardItem.SetProperty(this, i, levelConfigInfos[i]);
            // Both bounds are inclusive: with CurGameLevel 5, a config of 1..5 matches and 6..10
            // does not. If several ranges contain the level, the last one wins. If none does,
            // nothing is selected and GameManager is left unchanged.
            if (GameManager.Instance.CurGameLevel >= levelConfigInfos[i].minLevel && GameManager.Instance.CurGameLevel <= levelConfigInfos[i].maxLevel)
            {
                curSelectItem = selectHardItem;
            }
            else
            {
                selectHardItem.SetEnable(false);
            }

            itemList.Add(selectHardItem);
        }

        if (curSelectItem != null)
        {
            SelectHard(curSelectItem);
        }
    }

    /// <summary>
    /// The parameter shadows the field of the same name.
    /// </summary>
    private void SelectHard(SelectHardItem curSelectItem)
    {
        curSelectItem.SetEnable(true);
        GameManager.Instance.CurGameLevel = curSelectItem.TargetLevel;
        GameManager.Instance.CurGameGrade = curSelectItem.Grade;
    }

    public void RestHardItemState()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].SetEnable(false);
        }
    }


    public void RepState(SelectHardItem selectHardItem = null)
    {
        // Called with no argument, as SelectHardItem does for a locked tap, this keeps and redraws
        // the previous selection.
        if (selectHardItem != null)
        {
            curSelectItem = selectHardItem;
        }
        
        RestHardItemState();
        if (curSelectItem != null)
        {
            curSelectItem.SetEnable(true);
        }
    }

    public void ClearItem()
    {
        if (itemList == null)
        {
            itemList = new List<SelectHardItem>();
        }
        else
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                // Unity defers Destroy to the end of the frame, but the list is emptied at once.
                Destroy(itemList[i].gameObject);
            }
        }
        
        itemList.Clear();
    }
}
