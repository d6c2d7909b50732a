/*
 * A UI tile that shows one sprite-and-color combination, either in the center queue or in the left
 * and right target groups. The page calls Init on new or pooled tiles. Right and Wrong animate the
 * current center tile and return it to page.itemPool when they finish. ExchangeTo moves a target
 * tile to the other group and may recolor it, keeping page.items and any matching center tiles in
 * step. Equality between tiles goes by their model.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;
[Hotfix]
public class Game3Item : MonoBehaviour
{
    public Game3Page page;
    public Game3ItemType itemType;
    public Image icon;
    public GameObject normalBg;
    public GameObject wrongBg;
    public GameObject targetBg;
    public GameObject mask;

    [HideInInspector]
    public Game3ItemModel model;

    public CommonAnimation rightCA;
    public CommonAnimation rightScaleCA;
    public CommonAnimation wrongCA;
    public CommonAnimation exchangeCA;
    public CommonAnimation moveCA;
    private void Start()
    {
        // When the wrong animation ends, the page advances the queue, clears wrongStatu so input
        // is accepted again, hides the wrong icon, and the tile goes back into the pool for
        // CreateNewItem to reuse.
        wrongCA.angleEndAction = () =>
        {
            page.CreateNewItem(this);
            page.wrongStatu = false;
            page.wrongIcon.SetActive(false);
            page.itemPool.Add(this);
        };

    }

    /// <summary>
    /// Position, scale and child offset are reset so a pooled tile reused after a move or scale
    /// animation starts at its slot's origin at full size. wrongBg is hidden for both types, which
    /// clears the background left on by Wrong.
    /// </summary>
    public void Init(Game3ItemModel gim, Game3ItemType type)
    {
        model = gim;
        icon.sprite = gim.sprite;
        icon.color = gim.color;
        itemType = type;
        switch (itemType)
        {
            case Game3ItemType.CenterElement:
                normalBg.SetActive(true);
                wrongBg.SetActive(false);
                targetBg.SetActive(false);
                break;
            case Game3ItemType.TargetElement:
                normalBg.SetActive(false);
                wrongBg.SetActive(false);
                targetBg.SetActive(true);
                break;
        }
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;
        transform.GetChild(0).localPosition = Vector3.zero;
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Only center tiles react. The tile flies from its own world position to the matched target's.
    /// When it arrives, the target plays its scale animation and this tile is pooled. Advancing the
    /// queue is left to the caller.
    /// </summary>
    public void Right(Game3Item target)
    {
        if(itemType == Game3ItemType.TargetElement)
        {
            return;
        }
        rightCA.pointList.Clear();
        rightCA.pointList.Add(transform.position);
        rightCA.pointList.Add(target.transform.position);
        rightCA.pointEndAction = () =>
        {
            target.rightScaleCA.Play();
            page.itemPool.Add(this);
        };
        rightCA.Play();
    }


    /// <summary>
    /// Setting wrongStatu makes Operation ignore presses until the wrong animation's end callback,
    /// set up in Start, clears it.
    /// </summary>
    public void Wrong()
    {
        if (itemType == Game3ItemType.TargetElement)
        {
            return;
        }
        page.wrongIcon.SetActive(true);
        page.wrongStatu = true;
        wrongBg.SetActive(true);
        wrongCA.Play();
    }

    /// <summary>
    /// Only target tiles move. The world position is captured before reparenting so the animation
    /// can start from where the tile was.
    /// </summary>
    public void ExchangeTo(Transform parent)
    {
        if(itemType == Game3ItemType.CenterElement)
        {
            return;
        }
        //交换位置
        Vector3 currentPostion = transform.position;
        transform.SetParent(parent);
        StartCoroutine(PlayExchangeAnimation(currentPostion));

        
        // With probability colorProbability the moved tile also changes color. For example, 0.3
        // recolors about 30% of exchanges.
        if (Random.value < page.game3DataModel.currentConfig.colorProbability)
        {
            //颜色统一
            List<Game3Item> targetItem = new List<Game3Item>();
            //中心元素组
            for (int i = 0; i < page.centerItemGroup.childCount; i++)
            {
                // Center tiles sit as the first child of each slot. Those equal to this tile are
                // collected before recoloring so they can take the new color and still match it.
                Game3Item item = page.centerItemGroup.GetChild(i).GetChild(0).GetComponent<Game3Item>();
                if (item.model.Equals(model))
                {
                    targetItem.Add(item);
                }
            }

            // The old combination is removed first, so ChangeColor may pick the same color again
            // without seeing it as taken.
            page.items.Remove(model);
            ChangeColor();
            for (int i = 0; i < targetItem.Count; i++)
            {
                targetItem[i].model.color = model.color;
                targetItem[i].icon.color = model.color;
            }

        }
    }

    /// <summary>
    /// A random round color is drawn. If the new combination is already in page.items, it draws
    /// again recursively; otherwise the combination is registered. For example, with red-star
    /// already listed, a red draw for a star retries until another color comes up.
    /// </summary>
    private void ChangeColor()
    {

        model.color = page.game3DataModel.allColors[Random.Range(0, page.game3DataModel.allColors.Count)];
        icon.color = model.color;
        //检查自身是否已包含该颜色图形组合
        for (int i = 0; i < page.items.Count; i++)
        {
            if (model.Equals(page.items[i]))
            {
                ChangeColor();
                return;
            }
        }
        page.items.Add(model);
    }



    private IEnumerator PlayExchangeAnimation(Vector3 currentPostion)
    {
        // Forcing the grid layout of the new parent makes transform.position the final slot
        // position before it is read one frame later.
        transform.parent.GetComponent<GridLayoutGroup>().SetLayoutHorizontal();
        transform.parent.GetComponent<GridLayoutGroup>().SetLayoutVertical();
        
        // exchangeCA is placed at the old position right away, so the tile does not visibly jump
        // before the animation starts.
        exchangeCA.transform.position = currentPostion;
        //单帧之后在执行
        yield return GlobalVariableUtils.FrameWait;
        exchangeCA.pointList.Clear();
        exchangeCA.pointList.Add(currentPostion);
        exchangeCA.pointList.Add(transform.position);
        exchangeCA.Play();


    }


    /// <summary>
    /// Hash and equality delegate to model, so two tiles with the same sprite and color compare
    /// equal.
    /// </summary>
    public override int GetHashCode()
    {
        return model.GetHashCode();
    }
    public override bool Equals(object other)
    {
        return model.Equals(((Game3Item)other).model);
    }

    
}

/// <summary>
/// The combination a tile shows. Two models are equal when both color and sprite match.
/// </summary>
public class Game3ItemModel
{
    public Sprite sprite;
    public Color color;

    public override int GetHashCode()
    {
        // The two hashes are summed, so equal models always produce equal hashes.
        return color.GetHashCode()+sprite.GetHashCode();
    }
    public override bool Equals(object other)
    {
        Game3ItemModel target = (Game3ItemModel)other;
        return color.Equals(target.color) && sprite.Equals(target.sprite);
    }

}

/// <summary>
/// CenterElement tiles sit in the center queue and are the ones the player answers. TargetElement
/// tiles fill the left and right groups.
/// </summary>
public enum Game3ItemType
{
    CenterElement,
    TargetElement
}
