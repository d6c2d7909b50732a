/*
 * Shared base for board cells and piece cells. It holds the group ID, the board coordinate, an
 * active flag and the background Image whose color shows the state. SetProperty fills the ID and
 * Dim either from JSON for board cells or from GridInfo for piece cells. SetState does nothing
 * here, and subclasses map states to colorNormal and colorLight.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

namespace Game15Page
{
    [XLua.Hotfix]	//热更新标记：无状态Class
    public class GridBase : MonoBehaviour
    {
        public enum GRIDSTATE { NORMAL,LIGHT}
        public int GroupID; //组ID
        public bool IsActive; //是否启用
        public Vector2Int Dim; //对应棋盘坐标
        public Image Pic; //背景图片
        public Color colorNormal = Color.white; //默认颜色
        public Color colorLight = Color.black; //高亮颜色

        //棋盘（格子）属性读取
        public virtual void SetProperty(JsonData _config)
        {
            GroupID = int.Parse(_config["GroupID"].ToString());
            Dim = MiscUtils.StrToV2Int(_config["Dim"].ToString());
        }


        //方块属性读取
        public virtual void SetProperty(GridInfo _config)
        {
            GroupID = _config.GroupID;
            Dim = _config.Dim;
        }

        //栅格光亮
        public virtual void SetState(GRIDSTATE _state)
        {
        }

        //栅格尺寸
        public virtual void SetSize(Vector2 _size)
        {
            GetComponent<RectTransform>().sizeDelta = _size;
        }

        //栅格颜色
        public void SetColor(Color _color)
        {
            Pic.color = _color;
        }

        //栅格状态
        public void SetActive(bool _res)
        {
            // Only the background image is hidden; the cell's own GameObject stays active and
            // keeps its layout slot, so neighboring cells do not shift.
            IsActive =_res;
            Pic.gameObject.SetActive(_res);
        }

    }
}
