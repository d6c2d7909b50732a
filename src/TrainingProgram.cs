/*
 * Shows one toggle per ability option and saves the options that are turned off, as 1-based ids,
 * to UserInfoModel.trainingProgram and to the server. Awake collects the toggles and sets their
 * labels. Each OnEnable rebuilds the toggle states from the model, so changes closed without
 * confirming are dropped when the panel is reopened.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class TrainingProgram : MonoBehaviour
{
    public GameObject btnClose;
    public GameObject btnConfirm;
    public Transform OptionNode;

    private Toggle[] OptionArray;

    void Awake()
    {
        UGUIEventListener.Get(btnClose, "BtnClick").onClick = OnClose;
        UGUIEventListener.Get(btnConfirm, "BtnClick").onClick = OnConfirm;
        int count = OptionNode.childCount;
        OptionArray = new Toggle[count];
        for (int i = 0; i < count; i++)
        {
            Transform child = OptionNode.GetChild(i);
            child.gameObject.name = i.ToString();
            Toggle toggle = child.GetComponent<Toggle>();
            UGUIEventListener.Get(child.gameObject, "BtnClick").onClick = OnSelectAbility;
            // Label ids run on from 120159: child 0 gets "120159" and child 2 gets "120161".
            int mid = 120159 + i;
            child.Find("Label").GetComponent<MultilingualText>().SetMultilingualID(mid.ToString());
            OptionArray[i] = toggle;
        }
    }

    void OnEnable()
    {
        ReflushOption();
    }

    void OnConfirm(GameObject go)
    {
        List<int> list = new List<int>();
        for (int i = 0; i < OptionArray.Length; i++)
        {
            // The unchecked toggles become the stored ids, offset by one: with four options and
            // indices 0 and 2 off, the list is [1, 3].
            if (OptionArray[i].isOn == false)
            {
                list.Add(i + 1);
            }
        }
        // The model is updated locally before sending, without waiting for a reply.
        UserInfoModel.Instance.trainingProgram = list;
        ChangeTrainingProgram_C2S data = new ChangeTrainingProgram_C2S();
        data.trainingItemIds.AddRange(list);

        Msg_C2S msg = new Msg_C2S();
        msg.protoId = ProtoId.CHANGE_TRAINING_PROGRAM_C2S;
        msg.changeTrainingProgram_C2S = data;
        MessageProcessor.SendMessage(msg);            //通知服务器更改参数
        OnClose(go);
    }

    void OnClose(GameObject go)
    {
        gameObject.SetActive(false);
    }

    void OnSelectAbility(GameObject go)
    {
    }

    void ReflushOption()
    {
        for (int i = 0; i < OptionArray.Length; i++)
        {
            // This is the inverse of OnConfirm: a toggle is on unless its 1-based id is in the
            // list, and a null model or list leaves every toggle on.
            OptionArray[i].isOn = !SearchFlagAbility(i + 1);
        }
    }

    bool SearchFlagAbility(int _num)
    {
        if (UserInfoModel.Instance != null && UserInfoModel.Instance.trainingProgram != null)
        {
            for (int i = 0; i < UserInfoModel.Instance.trainingProgram.Count; i++)
            {
                if (_num == UserInfoModel.Instance.trainingProgram[i])
                {
                    return true;
                }
            }
        }
        return false;
    }

}
