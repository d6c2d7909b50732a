/*
 * Shows and checks the clue numbers for one row or column of the board. Init collects the Text
 * children once and hides them, and SetSize scales them. SetCheckerGrid receives the line's cells,
 * derives the expected run lengths from each cell's AnswerState, shows them as clues and runs a
 * first check. ChangeState recomputes the runs from each cell's CurState and marks the line
 * correct only when both run lists match in count and order, toggling the select object to match.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using XLua;

namespace Game4Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game4Answer : MonoBehaviour
    {
        public Gamer4AnswerGroup AnswerGroup;
        public GameObject select;
        public GridLayoutGroup AnswerTipsNode;
        /// <summary> 棋盘维度 </summary>
        public Vector2Int Dim;
        /// <summary> 答案数组字段 </summary>
        public Text[] AnswerTipsArray;
        /// <summary>
        /// The line's cells in order; both run scans follow this order, so clue order matches cell
        /// order.
        /// </summary>
        public List<Game4Grid> CheckerGrid;
        public List<int> AnswerTipsNumList;
        public ANSWERTYPE CurState;

        /// <summary>
        /// 棋盘答案整合
        /// </summary>
        public void Init(Gamer4AnswerGroup _group)
        {
            AnswerGroup = _group;
            // The Text list is built from AnswerTipsNode's children only when none was assigned,
            // so a preset array is kept; either way every clue starts hidden.
            if (AnswerTipsArray == null || AnswerTipsArray.Length <= 0)
            {
                int childCount = AnswerTipsNode.transform.childCount;
                AnswerTipsArray = new Text[childCount];
                for (int i = 0; i < childCount; i++)
                {
                    AnswerTipsArray[i] = AnswerTipsNode.transform.GetChild(i).GetComponent<Text>();
                }
            }
            for (int i = 0; i < AnswerTipsArray.Length; i++)
            {
                SetAnswerTips(i, 0);
            }
        }

        /// <summary>
        /// 动态设置答案格子大小
        /// </summary>
        public void SetSize(Vector2 answerSize, ANSWERGROUPTYPE groupType)
        {
            AnswerTipsNode.cellSize = answerSize;
            int fontSize = 0;
            // ROW groups size the font from the cell width and any other group type from its
            // height, at 70% floored: a 45-unit side gives 31.5, which becomes 31.
            if (groupType == ANSWERGROUPTYPE.ROW)
            {
                fontSize = Mathf.FloorToInt(answerSize.x * 0.7f);
                for (int i = 0; i < AnswerTipsArray.Length; i++)
                {
                    AnswerTipsArray[i].fontSize = fontSize;
                }
            }
            else
            {
                fontSize = Mathf.FloorToInt(answerSize.y * 0.7f);
                for (int i = 0; i < AnswerTipsArray.Length; i++)
                {
                    AnswerTipsArray[i].fontSize = fontSize;
                }
            }
        }

        /// <summary>
        /// 设置检查格
        /// </summary>
        /// <param name="_list"></param>
        public void SetCheckerGrid(List<Game4Grid> _list)
        {
            CheckerGrid = _list;
            // Labels beyond the number of runs get a zero count and are hidden, so a line with two
            // runs on a five-label node shows only the first two labels.
            AnswerTipsNumList = GetAnswerTipsNumList();
            for (int i = 0; i < AnswerTipsArray.Length; i++)
            {
                if (i < AnswerTipsNumList.Count)
                {
                    SetAnswerTips(i, AnswerTipsNumList[i]);
                }
                else
                {
                    SetAnswerTips(i, 0);
                }
            }
            ChangeState();
        }

        /// <summary>
        /// 改变检查状态
        /// </summary>
        public bool ChangeState()
        {
            List<int> changeList = ChangeGridStateNumTips();
            // A different number of runs is an error at once; otherwise runs are compared in
            // order, so answer [2,1] against current [1,2] fails. A line whose answer has no
            // selected cells matches only when none is selected, because both lists are then
            // empty.
            if (changeList.Count == AnswerTipsNumList.Count)
            {
                for (int j = 0; j < AnswerTipsNumList.Count; j++)
                {
                    if (AnswerTipsNumList[j] != changeList[j])
                    {
                        RepState(ANSWERTYPE.ERROR);
                        return false;
                    }
                }
                RepState(ANSWERTYPE.CORRECT);
                return true;
            }
            else
            {
                RepState(ANSWERTYPE.ERROR);
                return false;
            }
        }
        
        /// <summary>
        /// 计算格子里的数字
        /// </summary>
        private List<int> ChangeGridStateNumTips()
        {
            // Run-length count of selected cells: a run closes at the first non-selected cell
            // after it or at the last cell. States S,S,U,S give [2,1], and an empty cell list
            // gives an empty result.
            List<int> resList = new List<int>();
            int cnt = 0;
            for (int i = 0; i < CheckerGrid.Count; i++)
            {
                if (CheckerGrid[i].CurState == Game4Grid.GRIDSTATE.SELECT)
                {
                    cnt++;
                    if (i == CheckerGrid.Count - 1)
                    {
                        resList.Add(cnt);
                    }
                }
                else
                {
                    if (cnt != 0)
                    {
                        resList.Add(cnt);
                        cnt = 0;
                    }
                }
            }
            return resList;
        }

        /// <summary>
        /// 根据答案格计算注释数量
        /// </summary>
        /// <returns></returns>
        private List<int> GetAnswerTipsNumList()
        {
            // The same run-length scan as ChangeGridStateNumTips, but over AnswerState, giving the
            // clue numbers the player must reproduce.
            List<int> resList = new List<int>();
            int cnt = 0;
            for (int i = 0; i < CheckerGrid.Count; i++)
            {
                if (CheckerGrid[i].AnswerState == Game4Grid.GRIDSTATE.SELECT)
                {
                    cnt++;
                    if (i == CheckerGrid.Count - 1)
                    {
                        resList.Add(cnt);
                    }
                }
                else
                {
                    if (cnt != 0)
                    {
                        resList.Add(cnt);
                        cnt = 0;
                    }
                }
            }
            return resList;
        }
        /// <summary>
        /// 设置答案文本
        /// </summary>
        private void SetAnswerTips(int tipsIndex, int tipsCnt)
        {
            // A count of zero means there is no clue, so the label is hidden rather than showing
            // 0.
            if (tipsCnt == 0)
            {
                AnswerTipsArray[tipsIndex].gameObject.SetActive(false);
            }
            else
            {
                AnswerTipsArray[tipsIndex].text = tipsCnt.ToString();
                AnswerTipsArray[tipsIndex].gameObject.SetActive(true);
            }
        }
        private void RepState(ANSWERTYPE _type)
        {
            CurState = _type;
            select.SetActive(_type == ANSWERTYPE.CORRECT);
        }
    }
}
