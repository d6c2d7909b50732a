/*
 * A single cell of a piece, lit in its configured GridColor and linked through TargetGrid to the
 * board cell it is previewed on or placed on. Drop hides that board cell's image and lights this
 * cell. UnDrop shows the board cell again, clears the link and returns this cell to the normal
 * color.
 */
using LitJson;
using UnityEngine;

namespace Game15Page
{
    [XLua.Hotfix]	//热更新标记：无状态Class
    public class ItemGrid : GridBase
    {
        public Item Item; //对应方块
        public CheakerGrid TargetGrid;//目标栅格

        public override void SetProperty(GridInfo _config)
        {
            base.SetProperty(_config);
            // colorLight is replaced before SetState so that the lit color comes from the config
            // rather than the default.
            colorLight = _config.GridColor;
            SetState(GRIDSTATE.NORMAL);
        }

        public void SetDisable()
        {
            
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

        //方块落下

        public void Drop()
        {
            if (TargetGrid != null)
            {
                TargetGrid.SetActive(false);
                TargetGrid.SetState(GRIDSTATE.NORMAL);
            }
            SetState(GRIDSTATE.LIGHT);
        }

        //方块取消落下
        public void UnDrop()
        {
            if (TargetGrid != null)
            {
                TargetGrid.SetActive(true);
                TargetGrid.SetState(GRIDSTATE.NORMAL);
                TargetGrid = null;
            }
            SetState(GRIDSTATE.NORMAL);
        }

    }
}
