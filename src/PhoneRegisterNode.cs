/*
 * Opens the phone login or registration panel according to a static status, and checks phone
 * numbers against three patterns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

[XLua.Hotfix]
public class PhoneRegisterNode : Node
{
    public static Status status;

    public LoginByPhoneWin LoginByPhoneWin;
    public PhoneRegistPanl PhoneRegistPanl;


    public override void Open()
    {
        base.Open();
        // Runs on every Open, so status must be set before opening. Values other than Login and
        // Regist leave both panels as they were.
        JudgeStatus();
    }

    private void JudgeStatus()
    {
        if (status == Status.Login)
        {
            LoginByPhoneWin.gameObject.SetActive(true);
            PhoneRegistPanl.gameObject.SetActive(false);
        }
        else if (status == Status.Regist)
        {
            LoginByPhoneWin.gameObject.SetActive(false);
            PhoneRegistPanl.gameObject.SetActive(true);
            PhoneRegistPanl.status = Status.phoneRegister;
        }
    }

    public bool IsRightTelNum(string telNum)
    {
        // Matches 1, then 3, 5, 7 or 8, then 0, 1, 3, 7 or 9, then eight digits. For example,
        // "13912345678" matches.
        string rule = @"^1[3578][01379]\d{8}$";
        Regex regex1 = new Regex(rule);

        // The first alternative allows ten characters in all; LoginClick's length check rejects
        // those.
        string strRegexHK = @"^(1[012345678]\d{8}|1[345678][012356789]\d{8})$";
        Regex newRegexHK = new Regex(strRegexHK);

        string strRegexHK1 = @"^1[34578][01256]\d{8}";
        Regex newRegexHK1 = new Regex(strRegexHK1);
        // A number counts as valid if any one of the three patterns matches.
        if (newRegexHK1.IsMatch(telNum) || newRegexHK.IsMatch(telNum) || regex1.IsMatch(telNum))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
