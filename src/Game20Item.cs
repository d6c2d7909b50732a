/*
 * Represents one board cell: its solution, the number currently shown, its row, column and region,
 * and whether it is locked. Clicks are routed according to the owning Game20Page's current mode.
 * Every number change goes through InputNumWithRefresh, which updates the page's input count,
 * selection state and surplus count.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game20Item : MonoBehaviour
{
    public Text numTxt;
    public GameObject clashStatuImg;
    public GameObject sameStatuImg;

    public Game20Page page;

    public int answerNum;
    public int inputNum;
    public int row;
    public int column;
    public int groupIndex;
    public bool isInnate;

    private void Start()
    {
        // Registers Click as this object's click handler.
        UGUIEventListener.Get(this.gameObject).onClick = Click;
    }

    void Click(GameObject go)
    {
        if (!isInnate)
        {
            page.currentSelectItem = this;
            switch (page.currentStatu)
            {
                case Game20Statu.Input:
                    // Input mode needs a selected number button. That button's GameObject name is
                    // parsed as the digit, so those names must be plain integers.
                    if (page.currentSelectNum)
                    {
                        InputNumWithRefresh(int.Parse(page.currentSelectNum.name));
                        page.CheckClash();
                        page.RefreshGameResult();
                    }
                    break;
                case Game20Statu.Delete:
                    // Clears only a filled cell, since InputNumWithRefresh(0) decrements the
                    // page's input count regardless of the previous value.
                    if (inputNum != 0)
                    {
                        InputNumWithRefresh(0);
                        page.CheckClash();
                    }
                    break;
                // Tip mode marks this cell as the tip target and asks the page to finish the help
                // request.
                case Game20Statu.Tip:
                    page.currentSelectItem = this;
                    page.tipTarget = this;
                    page.RequestHelpFinish();
                    break;
            }
        }
        else
        {
            // Locked cells are not edited; clicking one passes its number to the page's
            // SetSelectStatu.
            page.SetSelectStatu(inputNum);
        }
    }

    /// <summary>
    /// 初始化item
    /// </summary>
    /// <param name="num"></param>
    /// <param name="row"></param>
    /// <param name="column"></param>
    /// <param name="groupIndex"></param>
    /// <param name="bgColor"></param>
    public void Init(int num, int row, int column, int groupIndex, Color bgColor)
    {
        clashStatuImg.SetActive(false);
        sameStatuImg.SetActive(false);
        // A pooled cell is reused, so overlays and toggle state are reset before the new values
        // are set.
        GetComponent<Toggle>().isOn = false;
        answerNum = num;
        this.row = row;
        this.column = column;
        this.groupIndex = groupIndex;
        // Shows the solution value and counts it as an input if the cell was empty.
        // ChangeItemStatu() then locks the cell as a given.
        InputNumWithRefresh(num);
        GetComponent<Image>().color = bgColor;
        this.gameObject.SetActive(true);
        GetComponent<Toggle>().group = transform.parent.GetComponent<ToggleGroup>();
        ChangeItemStatu();
    }

    /// <summary>
    /// 清空item
    /// </summary>
    public void Clear()
    {
        answerNum = 0;
        row = 0;
        column = 0;
        groupIndex = 0;
        gameObject.SetActive(false);
        GetComponent<Toggle>().group = null;
        // A cleared cell is locked, so clicks cannot edit it.
        isInnate = true;
        numTxt.text = string.Empty;
        clashStatuImg.SetActive(false);
    }

    public void TipFinish()
    {
        // Reveals the answer, locks the cell as a given, and returns the page to Input mode with
        // clashes and the result rechecked.
        InputNumWithRefresh(answerNum);
        page.currentStatu = Game20Statu.Input;
        ChangeItemStatu();
        page.CheckClash();
        page.ChangeTipStatu(false);
        page.RefreshGameResult();
    }

    /// <summary>
    /// 修改Clash状态
    /// </summary>
    /// <param name="isOpen"></param>
    public void ChangeClashStatu(bool isOpen)
    {
        clashStatuImg.SetActive(isOpen);
    }

    /// <summary>
    /// 修改item的状态
    /// </summary>
    /// <param name="isInnate"></param>
    public void ChangeItemStatu(bool isInnate = true)
    {
        this.isInnate = isInnate;
        // Given cells show black text; player-editable cells show white text.
        numTxt.color = isInnate == true ? Color.black : Color.white;
    }

    /// <summary>
    /// 输入数字并刷新状态(使用0清空已填数)
    /// </summary>
    /// <param name="input"></param>
    public void InputNumWithRefresh(int input = 0)
    {
        if (input > 0)
        {
            // Counts a new input only when the cell goes from empty to filled, so overwriting one
            // number with another keeps the count unchanged.
            if (inputNum == 0)
            {
                page.inputCount++;
            }
            numTxt.text = input.ToString();
            inputNum = input;
        }
        else
        {
            inputNum = 0;
            numTxt.text = null;
            page.inputCount--;
        }

        page.SetSelectStatu(input);
        page.ChangeSurplusCount();
    }

    /// <summary>
    /// 设置关联数字超同状态
    /// </summary>
    /// <param name="isSameNum"></param>
    public void SetSameNumStatu(bool isSameNum)
    {
        sameStatuImg.SetActive(isSameNum);
    }
}
