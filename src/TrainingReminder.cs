/*
 * Edits the training reminder settings: the days whose toggles are off, a time shown in two
 * dropdown captions, and an on/off switch. OnConfirm writes all three into UserInfoModel and sends
 * them in one CHANGE_TRAINING_REMINDER_C2S message, then hides the panel. OnEnable reloads every
 * control from the model, so unconfirmed edits are dropped when the panel is reopened.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class TrainingReminder : MonoBehaviour
{
    public GameObject btnClose;
    public GameObject btnConfirm;
    public Dropdown Hour;
    public Dropdown Minute;
    public Toggle Switch;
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
            UGUIEventListener.Get(child.gameObject, "BtnClick").onClick = OnSelectDay;
            // Labels start at id 120210, so child 3 gets "120213".
            int mid = 120210 + i;
            child.Find("Label").GetComponent<MultilingualText>().SetMultilingualID(mid.ToString());
            OptionArray[i] = toggle;
        }
    }

    void OnEnable()
    {
        ReflushOption();
        RefulshTime();
        RefulshSwitch();
    }

    void OnConfirm(GameObject go)
    {
        List<int> list = new List<int>();
        for (int i = 0; i < OptionArray.Length; i++)
        {
            if (OptionArray[i].isOn == false)
            {
                // Unlike TrainingProgram, day ids here are the 0-based toggle indices: with
                // indices 1 and 5 off, the list is [1, 5].
                list.Add(i);
            }
        }
        UserInfoModel.Instance.trainingReminder = list;
        // Reads the visible caption text, not the dropdown's selected value, so captions "7" and
        // "30" give "7:30".
        string time = Hour.captionText.text + ":" + Minute.captionText.text;
        UserInfoModel.Instance.trainingReminderTime = time ;
        UserInfoModel.Instance.isReminder = Switch.isOn;
        ChangeTrainingReminder_C2S data = new ChangeTrainingReminder_C2S();
        data.days.AddRange(list);
        data.time = time;
        data.isReminder = Switch.isOn;
        Msg_C2S msg = new Msg_C2S();
        msg.protoId = ProtoId.CHANGE_TRAINING_REMINDER_C2S;
        msg.changeTrainingReminder_C2S = data;
        MessageProcessor.SendMessage(msg);                 //通知服务器更改参数
        OnClose(go);
    }

    void OnClose(GameObject go)
    {
        gameObject.SetActive(false);
    }

    void OnSelectDay(GameObject go)
    {

    }

    void RefulshTime()
    {
        // Only the caption text is set, so the dropdowns' selected values stay as they were. A
        // null or empty stored time shows "0" and "0", which OnConfirm would then save as "0:0".
        if (string.IsNullOrEmpty(UserInfoModel.Instance.trainingReminderTime))
        {
            Hour.captionText.text = "0";
            Minute.captionText.text = "0";
        }
        else
        {
            // The stored string is expected to hold a ':' between hour and minute, as OnConfirm
            // writes it, and only the first two parts are used.
            string[] array = UserInfoModel.Instance.trainingReminderTime.Split(':');
            Hour.captionText.text = array[0];
            Minute.captionText.text = array[1];
        }
    }

    void RefulshSwitch()
    {
        Switch.isOn = UserInfoModel.Instance.isReminder;
    }

    void ReflushOption()
    {
        for (int i = 0; i < OptionArray.Length; i++)
        {
            OptionArray[i].isOn = !SearchFlagDay(i);
        }
    }

    bool SearchFlagDay(int _day)
    {
        if (UserInfoModel.Instance != null && UserInfoModel.Instance.trainingReminder != null)
        {
            for (int i = 0; i < UserInfoModel.Instance.trainingReminder.Count; i++)
            {
                if (_day == UserInfoModel.Instance.trainingReminder[i])
                {
                    return true;
                }
            }
        }
        return false;
    }
}
