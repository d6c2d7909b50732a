/*
 * Builds the UI root on first use and swaps one page at a time under it. Opening a different page
 * type records the current type unless going back, then closes and destroys the current page and
 * trims history. It destroys the old page's nodes through NodeManager, then instantiates the new
 * page from its own bundle and runs Init and Open. Reopening the page already shown only runs
 * Close and Open on the same object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 页面管理。界面的根是 "Canvas"（RectTransform，设计尺寸 1080x1920），PageManager 在它的子物体
/// "PageManager" 上，页面实例化在 PageManager 下（Canvas/PageManager/LoginPage/...）。
/// 同一时间只有一个页面；打开新页面时关闭并销毁当前页面和它上面的节点，页面类型记入历史。
/// </summary>
public class PageManager : MonoBehaviour
{
    /// <summary>
    /// 设计分辨率
    /// </summary>
    public static readonly float canvasWidth = 1080f;
    public static readonly float canvasHeight = 1920f;

    /// <summary>
    /// 屏幕相对设计分辨率的缩放
    /// </summary>
    public static float canvasWidthScale { get { return Screen.width / canvasWidth; } }
    /// <summary>
    /// Example: a 1280-pixel-tall screen gives a height scale of 1280 / 1920 ≈ 0.667.
    /// </summary>
    public static float canvasHeightScale { get { return Screen.height / canvasHeight; } }

    static PageManager _instance;

    public static PageManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
                canvas.GetComponent<RectTransform>().sizeDelta = new Vector2(canvasWidth, canvasHeight);
                // Only the root is marked, which keeps the PageManager child alive across scene
                // loads too.
                DontDestroyOnLoad(canvas);
                GameObject managerObj = new GameObject("PageManager", typeof(RectTransform));
                managerObj.transform.SetParent(canvas.transform, false);
                managerObj.GetComponent<RectTransform>().sizeDelta = new Vector2(canvasWidth, canvasHeight);
                _instance = managerObj.AddComponent<PageManager>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 当前页面
    /// </summary>
    public Page CurrentPage { get; private set; }

    /// <summary>
    /// 打开过的页面类型，最近的在最后
    /// </summary>
    List<Type> history = new List<Type>();

    /// <summary>
    /// 打开页面
    /// </summary>
    /// <param name="openAction">页面打开后调用</param>
    public T OpenPage<T>(UnityAction openAction = null) where T : Page
    {
        T page = (T)OpenPage(typeof(T), true);
        if (openAction != null)
            openAction();
        return page;
    }

    /// <summary>
    /// 按名字打开页面（GameConfig 的 PageName，如 "Game4Page" 或命名空间里的 Game6Page.Game6Page）
    /// </summary>
    public Page OpenPage(string pageName)
    {
        // Only type names in Page's assembly are compared, so the namespace is ignored and the
        // first match found is opened.
        foreach (Type type in typeof(Page).Assembly.GetTypes())
        {
            if (type.Name == pageName && typeof(Page).IsAssignableFrom(type))
                return OpenPage(type, true);
        }
        UIUtils.Log("找不到页面: " + pageName);
        return null;
    }

    /// <summary>
    /// 回到上一个页面
    /// </summary>
    public void OpenLastPage()
    {
        if (history.Count == 0)
            return;
        Type last = history[history.Count - 1];
        history.RemoveAt(history.Count - 1);
        // isRecord false keeps the page being left out of history. Example: with history [Login,
        // Home] and Game shown, this opens Home and leaves [Login].
        OpenPage(last, false);
    }

    /// <summary>
    /// 当前页面是 T 时返回它，否则返回 null
    /// </summary>
    public T GetPage<T>() where T : Page
    {
        return CurrentPage as T;
    }

    Page OpenPage(Type type, bool isRecord)
    {
        if (CurrentPage && CurrentPage.GetType() == type)
        {
            // 已经是当前页面：重新打开，不再实例化
            CurrentPage.Close();
            CurrentPage.Open();
            return CurrentPage;
        }
        if (CurrentPage)
        {
            if (isRecord)
                history.Add(CurrentPage.GetType());
            CurrentPage.Close();
            Destroy(CurrentPage.gameObject);
        }
        // 回到历史里已有的页面时，它之后的记录作废
        int index = history.LastIndexOf(type);
        // Example: with history [A, B, C] and D shown, opening B records D, then cuts everything
        // from B onward, leaving [A].
        if (index >= 0)
            history.RemoveRange(index, history.Count - index);
        // Runs before the new page is built, so nodes opened by its Init or Open are not destroyed
        // with the old ones.
        NodeManager.ClosePageNodes();

        // The page prefab is looked up under its type name, in a bundle of the same name.
        GameObject go = BundleManager.Instance.GetGameObject(type.Name, type.Name);
        go.transform.SetParent(transform, false);
        // 页面放在最底层，跨页面保留的节点留在它上面
        go.transform.SetAsFirstSibling();
        go.name = type.Name;
        Page page = (Page)go.GetComponent(type);
        if (!page)
            page = (Page)go.AddComponent(type);
        CurrentPage = page;
        page.Init();
        page.Open();
        return page;
    }
}
