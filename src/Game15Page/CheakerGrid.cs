/*
 * A board cell that reads its group and coordinate from JSON, starts in the normal color, and is
 * shown or hidden by the config's "Active" field; its state switch maps NORMAL and LIGHT to the
 * base's two colors.
 */
using LitJson;
using UnityEngine;

namespace Game15Page
{
    [XLua.Hotfix]	//热更新标记：无状态Class
    public class CheakerGrid : GridBase
    {
        /// <summary>
        /// Set while a dragged piece cell is previewed over this cell, and cleared when that
        /// preview moves away.
        /// </summary>
        public ItemGrid TargetItemGrid;//目标栅格

        public override void SetProperty(JsonData _config)
        {
            base.SetProperty(_config);
            SetState(GRIDSTATE.NORMAL);
            //设置棋盘栅格可视性
            SetActive(((_config["Active"]).ToString() == "0") ? false : true);
        }

        public override void SetState(GRIDSTATE _state)
        {
            switch (_state)
            {
                case GRIDSTATE.NORMAL:
                    SetColor(colorNormal);
                    break;
                case GRIDSTATE.LIGHT:
                    SetColor(colorLight);
                    break;
            }
        }
    }
}
