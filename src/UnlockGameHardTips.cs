/*
 * Confirmation dialog for unlocking a difficulty grade. Setproperty stores the grade from the
 * server's info reply, titles the dialog with the grade name, and lists one line per unlock option
 * with its price and currency. Show and Hide toggle the object. Confirm sends the unlock request
 * for the stored grade, and GameReadyNode handles the reply and hides this dialog; Cancel only
 * hides it.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine.UI;
using UnityEngine;

public class UnlockGameHardTips : MonoBehaviour
{
    public GameObject btnConfirm;

    public GameObject btnCancel;

    public MultilingualText Title;

    public MultilingualText infoTxt;

    private int unLockGrade;

    private void Awake()
    {
        UGUIEventListener.Get(btnConfirm, "BtnClick").onClick = OnConfirm;
        UGUIEventListener.Get(btnCancel, "BtnClick").onClick = OnCancel;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Setproperty(RequestUnlockGameGradeInfo_S2C requestUnlockGameGradeInfo_S2C)
    {
        // The grade is kept because OnConfirm sends it later.
        unLockGrade = requestUnlockGameGradeInfo_S2C.gameGrade;
        SetTitle(requestUnlockGameGradeInfo_S2C.name);
        List<UnlockGameGradeInfo> unlockConditions = requestUnlockGameGradeInfo_S2C.relationInfo;
        string info = string.Empty;

        for (int i = 0; i < unlockConditions.Count; i++)
        {
            // Takes the lower of unitPrice and discountPrice, cast to int. Unit 100 with discount
            // 80 gives 80, and unit 100 with discount 120 gives 100. Equal prices give unitPrice.
            int price = unlockConditions[i].shopPayMethod.unitPrice > unlockConditions[i].shopPayMethod.discountPrice ? (int)unlockConditions[i].shopPayMethod.discountPrice : (int)unlockConditions[i].shopPayMethod.unitPrice;
            // Each line formats the grade name, the option name, and the price followed by its
            // currency name. Every line ends in a newline, including the last, and an empty list
            // leaves infoTxt empty.
            info += string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250300051"), requestUnlockGameGradeInfo_S2C.name, unlockConditions[i].name,
                price + ConverPayName(unlockConditions[i].shopPayMethod.payId)) + "\n";
        }
        
        infoTxt.SetText(info);
    }

    private void SetTitle(string name)
    {
        Title.SetText(string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250300050"), name));
    }

    private string ConverPayName(int _payID)
    {
        // Pay ids 0 to 3 map to localized currency names. Any other id adds no name, so only the
        // number is shown.
        switch (_payID)
        {
            case 0:
                return MultilingualManager.Instance.GetTextDescribeFromId("250300049");
            case 1:
                return MultilingualManager.Instance.GetTextDescribeFromId("150100004");
            case 2:
                return MultilingualManager.Instance.GetTextDescribeFromId("150100005");
            case 3:
                return MultilingualManager.Instance.GetTextDescribeFromId("150100013");
            default:
                return string.Empty;
        }
    }

    private void OnCancel(GameObject go)
    {
        Hide();
    }

    private void OnConfirm(GameObject go)
    {
        // The dialog stays open here and is hidden when the server's unlock reply reaches
        // GameReadyNode.
        MessageProcessor.SendMessage(new Msg_C2S()
        {
            protoId = ProtoId.REQUEST_UNLOCK_GAME_GRADE_C2S,
            requestUnlockGameGrade_C2S = new RequestUnlockGameGrade_C2S()
            {
                gameId = GameManager.Instance.GameID,
                gameGrade = unLockGrade
            }
        }, true);
    }
}
