/*
 * One difficulty toggle. SetProperty copies a GameHardLevel config in, locks the toggle when the
 * config is not enabled, and turns it on when CurGameLevel falls in its range. Tapping an unlocked
 * item writes its level and grade to GameManager and makes it the controller's only selection.
 * Tapping a locked item only redraws the controller's current selection. Tapping the lock overlay
 * requests unlock info from the server, which GameReadyNode then shows.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]

public class SelectHardItem : MonoBehaviour
{
    private SelectHardContrl Contrl;
    public Toggle toggle;
    public GameObject LockObj;
    public Text normalTxt;
    public Text lightTxt;
    public int Index;
    public int TargetLevel;
    public int Grade;
    public bool IsLock = false;

    private void Awake()
    {
        UGUIEventListener.Get(gameObject, "BtnClick").onClick = SelectHard;
        UGUIEventListener.Get(LockObj, "BtnClick").onClick = UnLock;
    }

    void SelectHard(GameObject go)
    {
        // A locked or non-interactable tap calls RepState with no item, so the earlier choice
        // stays selected.
        if (IsLock || !toggle.interactable)
        {
            Contrl.RepState();
            return;
        }

        GameManager.Instance.CurGameLevel = TargetLevel;
        GameManager.Instance.CurGameGrade = Grade;
        Contrl.RepState(this);
    }

    public void SetProperty(SelectHardContrl _contrl, int _index,GameHardLevel gameHardLevel)
    {
        Contrl = _contrl;
        Index = _index;
        normalTxt.text = gameHardLevel.name;
        lightTxt.text = gameHardLevel.name;
        Grade = gameHardLevel.gameGrade;
        TargetLevel = gameHardLevel.currentLevel;
        IsLock = !gameHardLevel.enable;
        SetLock(IsLock);
        SetEnable(GameManager.Instance.CurGameLevel >= gameHardLevel.minLevel && GameManager.Instance.CurGameLevel <= gameHardLevel.maxLevel);
    }

    private void SetLock(bool _isLock)
    {
        toggle.interactable = !_isLock;
        LockObj.SetActive(_isLock);
    }

    private void UnLock(GameObject go)
    {
        // Unlock info is never requested during friends battles.
        if (GameManager.Instance.gameBattleType == GameBattleType.FRIENDS_BATTLE)
        {
            return;
        }
        
        if (IsLock)
        {
            MessageProcessor.SendMessage(new Msg_C2S()
            {
                
                protoId = ProtoId.REQUEST_UNLOCK_GAME_GRADE_INFO_C2S,
                requestUnlockGameGradeInfo_C2S = new RequestUnlockGameGradeInfo_C2S()
                {
                    gameId = GameManager.Instance.GameID,
                    gameGrade = Grade
                }
            }, true);
        }
    }

    public void SetEnable(bool isEnable)
    {
        // Besides setting isOn, the toggle's check graphic is shown or hidden directly.
        toggle.isOn = isEnable;
        toggle.graphic.gameObject.SetActive(isEnable);
    }
}
