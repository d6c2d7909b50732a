using UnityEngine;

/// <summary>
/// 弹出节点基类。NodeManager 从 Common 包实例化同名预制体，先 Init 一次，每次显示时 Open。
/// </summary>
public class Node : MonoBehaviour
{
    /// <summary>
    /// 关闭按钮，点击后关闭本节点并回到上一个节点
    /// </summary>
    public GameObject btnClose;

    public virtual void Init()
    {
        if (btnClose)
            UGUIEventListener.Get(btnClose, "BtnClick").onClick = go => Close();
    }

    public virtual void Open()
    {
    }

    /// <summary>
    /// 关闭节点
    /// </summary>
    /// <param name="isOpenLast">是否重新打开历史里的上一个节点</param>
    public virtual void Close(bool isOpenLast = true)
    {
        NodeManager.RemoveNode(this, isOpenLast);
    }
}
