/*
 * One star slot on the rank ring. Init hides the lit star and rotates the slot by curAngle, while
 * rotating child by -curAngle so the stars stay upright. SetResult shows or hides the lit star.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class RankingLevelNumItmp : MonoBehaviour
{
    public GameObject show;    //显示星星
    public GameObject hint;    //隐藏星星
    public Transform child;  //所有星星根节点

    public void SetResult(bool value)
    {
        show.SetActive(value);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="curAngle"></param>
    public void Init(float curAngle)
    {
        SetResult(false);
        transform.localEulerAngles = new Vector3(0, 0, curAngle);
        child.localEulerAngles = new Vector3(0, 0, -curAngle);
    }

}
