/*
 * Returns the sprite named "dan_" plus the id (id 3 gives "dan_3") from a dan-grading bundle that
 * is loaded on first call and cached statically.
 */
using LitJson;
using UnityEngine;
/// <summary>
/// 段位管理
/// </summary>
[XLua.Hotfix]
public class GameDanManager : MonoBehaviour
{
    static AssetBundle danGradAb;

    public static Sprite GetDanSprite(int danId)
    {
        if(danGradAb == null)
        {
            danGradAb = BundleManager.Instance.GetSpriteBundle("common/dangrading", "Common");
        }
        string spriteName = "dan_" + danId;
        return BundleManager.Instance.GetSprite(spriteName, danGradAb);
    }
}
