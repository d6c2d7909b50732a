/*
 * Keeps open popup nodes in two stacks, history for ordinary nodes and floatNodes for overlays,
 * each with its top entry last. GetNode finds an open instance of a type; ShowNode otherwise
 * instantiates one and runs Init then Open. Closing only deactivates a node and parks it in
 * closedNodes until a new one of that type is built or the page changes. PageManager must call
 * ClosePageNodes on each page change, and nodes in keepNodes are skipped there.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 节点管理。节点预制体在 Common 包里，名字等于类名，实例化在当前页面下，随页面一起销毁；
/// DontDestroyAtChangePage 把节点移到 PageManager 下，换页时保留。
/// 普通节点（OpenNode）记入历史：打开新节点时隐藏上一个；关闭时 isOpenLast 为 true 重新显示上一个，
/// 为 false 则历史里隐藏的节点一起关闭。浮动节点（OpenFloatNode）盖在上面，不进历史。
/// 已经打开的普通节点再次打开时只移到最上面（不再调用 Open，节点保持原样）；浮动节点再次打开时重新调用 Open。
/// 上面的节点关闭后，重新显示的上一个节点也保持原样，不再调用 Open。
/// 关闭的节点隐藏起来留着（消息监听仍然有效，关闭后才到的回复照样处理），再次打开该类节点时销毁它，重新实例化并 Init、Open；
/// 换页时和页面一起销毁。
/// </summary>
public static class NodeManager
{
    static List<Node> history = new List<Node>();
    static List<Node> floatNodes = new List<Node>();
    static List<Node> keepNodes = new List<Node>();
    /// <summary>
    /// GetNode neither prunes nor searches this list, so a closed node is never reopened, only
    /// replaced.
    /// </summary>
    static List<Node> closedNodes = new List<Node>();

    /// <summary>
    /// 打开节点，记入历史
    /// </summary>
    public static T OpenNode<T>() where T : Node
    {
        T node = GetNode<T>();
        // The previous top is only deactivated and stays in history; if the requested node is
        // already on top, nothing is hidden.
        if (history.Count > 0 && history[history.Count - 1] != node)
            history[history.Count - 1].gameObject.SetActive(false);
        return ShowNode(node, history, false);
    }

    /// <summary>
    /// 打开浮动节点，不进历史
    /// </summary>
    public static T OpenFloatNode<T>() where T : Node
    {
        return ShowNode(GetNode<T>(), floatNodes, true);
    }

    /// <summary>
    /// 打开着的节点，没有则为 null
    /// </summary>
    public static T GetNode<T>() where T : Node
    {
        // Destroyed nodes compare equal to null in Unity, so these calls drop nodes destroyed with
        // a page.
        history.RemoveAll(n => !n);
        floatNodes.RemoveAll(n => !n);
        keepNodes.RemoveAll(n => !n);
        foreach (Node node in history)
            if (node is T)
                return (T)node;
        foreach (Node node in floatNodes)
            if (node is T)
                return (T)node;
        return null;
    }

    /// <summary>
    /// 关闭节点
    /// </summary>
    public static void CloseNode<T>(bool isOpenLast = true) where T : Node
    {
        T node = GetNode<T>();
        if (node)
            node.Close(isOpenLast);
    }

    /// <summary>
    /// 换页时保留该节点
    /// </summary>
    public static void DontDestroyAtChangePage(Node node)
    {
        if (!keepNodes.Contains(node))
            keepNodes.Add(node);
        node.transform.SetParent(PageManager.Instance.transform, false);
        node.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Node.Close 调用：移除并隐藏节点
    /// </summary>
    internal static void RemoveNode(Node node, bool isOpenLast)
    {
        // Taken before removal: only closing the top of history touches the nodes below, while
        // closing a float or buried node just hides it.
        bool isTop = history.Count > 0 && history[history.Count - 1] == node;
        history.Remove(node);
        floatNodes.Remove(node);
        Hide(node);
        if (!isTop)
            return;
        history.RemoveAll(n => !n);
        if (isOpenLast)
        {
            if (history.Count > 0)
                history[history.Count - 1].gameObject.SetActive(true);
        }
        else
        {
            // Example: history is [A, B, C] and C closes with isOpenLast false, so the inactive A
            // and B are parked in closedNodes and history ends empty.
            foreach (Node hidden in history)
                Hide(hidden);
            history.Clear();
        }
    }

    static void Hide(Node node)
    {
        if (!node)
            return;
        node.gameObject.SetActive(false);
        if (!closedNodes.Contains(node))
            closedNodes.Add(node);
    }

    /// <summary>
    /// 换页时 PageManager 调用：关闭页面上的节点
    /// </summary>
    internal static void ClosePageNodes()
    {
        // FindAll walks copies, so CloseWithPage can remove entries from these lists meanwhile.
        foreach (Node node in history.FindAll(n => !keepNodes.Contains(n)))
            CloseWithPage(node);
        foreach (Node node in floatNodes.FindAll(n => !keepNodes.Contains(n)))
            CloseWithPage(node);
        foreach (Node node in closedNodes.FindAll(n => !keepNodes.Contains(n)))
            CloseWithPage(node);
    }

    static void CloseWithPage(Node node)
    {
        history.Remove(node);
        floatNodes.Remove(node);
        closedNodes.Remove(node);
        if (node)
            Object.Destroy(node.gameObject);
    }

    static T ShowNode<T>(T node, List<Node> list, bool openAgain) where T : Node
    {
        bool isNew = !node;
        if (isNew)
        {
            // Parked nodes of T or a subclass are destroyed at once, not at frame end, before the
            // new instance is built.
            foreach (Node closed in closedNodes.FindAll(n => n is T))
            {
                closedNodes.Remove(closed);
                if (closed)
                    Object.DestroyImmediate(closed.gameObject);
            }
            GameObject go = BundleManager.Instance.GetGameObject(typeof(T).Name, "Common");
            Page page = PageManager.Instance.CurrentPage;
            go.transform.SetParent(page ? page.transform : PageManager.Instance.transform, false);
            go.name = typeof(T).Name;
            node = go.GetComponent<T>();
            if (!node)
                node = go.AddComponent<T>();
        }
        // Removing from both lists moves a node between history and floatNodes when it is opened
        // the other way, and prevents duplicates.
        history.Remove(node);
        floatNodes.Remove(node);
        list.Add(node);
        node.gameObject.SetActive(true);
        node.transform.SetAsLastSibling();
        if (isNew)
            node.Init();
        if (isNew || openAgain)
            node.Open();
        return node;
    }
}
