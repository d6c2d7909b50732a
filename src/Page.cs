using UnityEngine;

/// <summary>
/// 页面基类。PageManager 从页面包里实例化同名预制体，先 Init 一次再 Open；
/// 换页时 Close 后销毁（页面上的普通节点随页面一起销毁）。
/// 页面物体的名字等于类名，也是页面包（配置、图片、音乐）的文件夹名。
/// </summary>
public class Page : MonoBehaviour
{
    AssetBundle spriteAB;

    /// <summary>
    /// 实例化后调用一次
    /// </summary>
    public virtual void Init()
    {
    }

    /// <summary>
    /// 每次显示时调用
    /// </summary>
    public virtual void Open()
    {
    }

    /// <summary>
    /// 离开页面时调用
    /// </summary>
    public virtual void Close()
    {
    }

    /// <summary>
    /// 页面自己的图片包（包名即页面名）
    /// </summary>
    public AssetBundle GetSpriteAB()
    {
        if (!spriteAB)
            spriteAB = BundleManager.Instance.GetSpriteBundle(name, name);
        return spriteAB;
    }
}
