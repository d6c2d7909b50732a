/*
 * Shows an ability icon: the first "gameabilityconfig" row for a type id gives the sprite's icon
 * id in column 3 and its tint in column 2.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
[XLua.Hotfix]
public class Icon : MonoBehaviour
{
    public Image Pic;

    public void SetIcon(int _typeID)
    {
        JsonData jsonData = ConfigCache.Instance.GetCacheData("gameabilityconfig");
        jsonData = MiscUtils.MathJsonByIndex(jsonData, _typeID.ToString());
        if (jsonData != null)
        {
            jsonData = jsonData[0];
            Pic.sprite = IconManager.Instance.GetIconSprite(jsonData[3].ToString());
            SetColor(jsonData[2].ToString());
        }
    }

    void SetColor(string _color)
    {
        // The tint is comma-separated 0–255 components, so "255,128,0" becomes about (1, 0.5, 0,
        // 1). A fourth component sets alpha; otherwise alpha is 1.
        string[] strings = _color.Split(',');
        if (strings.Length >= 4)
        {
            Pic.color = new Color(float.Parse(strings[0]) / 255, float.Parse(strings[1]) / 255, float.Parse(strings[2]) / 255, float.Parse(strings[3]) / 255);
        }
        else
        {
            Pic.color = new Color(float.Parse(strings[0]) / 255, float.Parse(strings[1]) / 255, float.Parse(strings[2]) / 255, 1f);
        }
    }
}
