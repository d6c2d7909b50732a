/*
 * Builds the row or column answer clues for the Game4 board and links them to the board cells.
 * SetSize destroys earlier answers, sizes the container and creates one answer per row or column
 * from a template. SetAnswerGroup then gives each answer the non-null cells of its row or column
 * and sets HAnswer or VAnswer on those cells. ChangeDone reports whether every answer is CORRECT.
 * The calls must run in the order Init, SetSize, SetAnswerGroup: SetAnswerGroup reads Checker and
 * AnswerArray, and ChangeDone reads AnswerArray.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace Game4Page;

[Hotfix(HotfixFlag.Stateless)]
public class Gamer4AnswerGroup : MonoBehaviour
{
    /// <summary>
    /// In HORIZONTAL mode each answer is a row indexed by Dim.x; otherwise each answer is a column
    /// indexed by Dim.y.
    /// </summary>
    public ANSWERGROUPTYPE AnswerGroupType = ANSWERGROUPTYPE.HORIZONTAL; // 水平加载答案

    public Game4Checker Checker;
    public GameObject RowAnswerClone;
    public GameObject ColAnswerClone;
    public GridLayoutGroup gridLayout;
    public Game4Answer[] AnswerArray = null;

    public void Init(Game4Checker _checker)
    {
        Checker = _checker;
    }

    public void SetAnswerGroup(Game4Grid[,] checkerGrid)
    {
        UIUtils.Log("设置答案组=" + checkerGrid);

        // AnswerArray is null until SetSize has run, so calling this method first throws.
        for (int i = 0; i < AnswerArray.Length; ++i)
        {
            List<Game4Grid> group = new List<Game4Grid>();
            if (AnswerGroupType == ANSWERGROUPTYPE.HORIZONTAL) // 水平加载
            {
                // For example, answer 2 on a board 5 cells wide collects cells [2,0] through
                // [2,4]. Null cells are skipped, so a group can hold fewer cells than the board
                // width.
                for (int j = 0; j < Checker.Dim.y; ++j)
                {
                    if (checkerGrid[AnswerArray[i].Dim.x, j] == null)
                    {
                        continue;
                    }
                    checkerGrid[AnswerArray[i].Dim.x, j].HAnswer = AnswerArray[i]; // 加载水平数据
                    group.Add(checkerGrid[AnswerArray[i].Dim.x, j]); // 加入到答案组中
                }
            }
            else
            {
                for (int j = 0; j < Checker.Dim.x; ++j)
                {
                    if (checkerGrid[j, AnswerArray[i].Dim.y] == null)
                    {
                        continue;
                    }
                    checkerGrid[j, AnswerArray[i].Dim.y].VAnswer = AnswerArray[i]; // 加载垂直数据
                    group.Add(checkerGrid[j, AnswerArray[i].Dim.y]); // 加入到答案组中
                }
            }

            // The answer receives only the non-null cells, in index order.
            AnswerArray[i].SetCheckerGrid(group);
        }
    }

    /// <summary>
    /// 设置大小
    /// </summary>
    /// <param name="_answerSize"></param>
    /// <param name="_cnt"></param>
    public void SetSize(Vector2 _answerSize, int _cnt)
    {
        // Answers from an earlier round are destroyed before the array is replaced.
        if (AnswerArray != null)
        {
            for (int i = 0; i < AnswerArray.Length; ++i)
                GameObject.Destroy(AnswerArray[i].gameObject);
        }

        AnswerArray = new Game4Answer[_cnt];
        // 加载水平还是垂直
        if (AnswerGroupType == ANSWERGROUPTYPE.HORIZONTAL)
        {
            // Rows stack vertically: five answers of 100x40 give a 100x200 container.
            transform.GetComponent<RectTransform>().sizeDelta = new Vector2(_answerSize.x, _answerSize.y * _cnt);
        }
        else
        {
            // Columns line up horizontally: five answers of 40x100 give a 200x100 container.
            transform.GetComponent<RectTransform>().sizeDelta = new Vector2(_answerSize.x * _cnt, _answerSize.y);
        }

        // The grid layout positions the cloned answers at this cell size.
        gridLayout.cellSize = _answerSize;

        // 创建答案的信息
        for (int i = 0; i < AnswerArray.Length; ++i)
        {
            if (AnswerGroupType == ANSWERGROUPTYPE.HORIZONTAL) // 水平加载
            {
                GameObject go = GameObject.Instantiate(RowAnswerClone);
                // Passing false keeps the clone's local layout values instead of its world
                // position.
                go.transform.SetParent(transform, false);
                AnswerArray[i] = go.GetComponent<Game4Answer>();
                AnswerArray[i].Init(this);
                // The answer's index i becomes its row number, which SetAnswerGroup uses to find
                // its cells.
                AnswerArray[i].Dim = new Vector2Int(i, 0);
                // The answer receives a quarter of the cell width at full height, along with the
                // group direction.
                AnswerArray[i].SetSize(new Vector2(_answerSize.x * 0.25f, _answerSize.y), AnswerGroupType);
            }
            else
            {
                GameObject go = GameObject.Instantiate(ColAnswerClone);
                go.transform.SetParent(transform, false);
                AnswerArray[i] = go.GetComponent<Game4Answer>();
                AnswerArray[i].Init(this);
                // In column mode the index goes into Dim.y, and the answer receives a quarter of
                // the cell height at full width.
                AnswerArray[i].Dim = new Vector2Int(0, i);
                AnswerArray[i].SetSize(new Vector2(_answerSize.x, _answerSize.y * 0.25f), AnswerGroupType);
            }
        }
    }

    /// <summary>
    /// 出题宫格是否发生了改变
    /// </summary>
    /// <returns></returns>
    public bool ChangeDone()
    {
        // True only when every answer is CORRECT; an empty array yields true.
        for (int i = 0; i < AnswerArray.Length; ++i)
        {
            if (AnswerArray[i].CurState != ANSWERTYPE.CORRECT)
                return false;
        }

        return true;
    }
}
