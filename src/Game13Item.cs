/*
 * One clickable grid cell in Game13, showing either a number or a '!' mark. Init fills the cell,
 * and a click compares its number with the page's first remaining target. Right removes the cell
 * from that target list and plays the success animation. Hide returns the cell to the unmarked,
 * invisible state.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game13Item : MonoBehaviour
{
    public Game13Page page;
    public GameObject Item;
    public Image imageBg;
    public Text numTxt;
    /// <summary>
    /// int.MaxValue marks a cell with no number, which is either an unused cell or the '!' mark.
    /// </summary>
    public int num = int.MaxValue;
    CommonAnimation itemTipsAnim;
    CommonAnimation RightAnim;
    public CommonAnimation hitAnim;
    public CommonAnimation scaleAnim;

    private void Start()
    {
        // The Item needs at least two CommonAnimation components: the first is used as the tip
        // animation and the second as the success animation.
        var anims = Item.GetComponents<CommonAnimation>();
        itemTipsAnim = anims[0];
        RightAnim = anims[1];

        UGUIEventListener.Get(Item).onClick = (go) =>
        {
            if (!page.isPlaying)
            {
                return;
            }
            hitAnim.gameObject.SetActive(true);

            if (num == int.MaxValue)
            {
                page.WrongAction();
            }
            // currentTargetItems is sorted ascending by the page, so index 0 holds the smallest
            // number still to be tapped.
            if (page.currentTargetItems[0].num == num)
            {
                Right();
            }
            else if (num != int.MaxValue)
            {
                page.WrongAction();
            }
        };
    }
    /// <summary>
    /// int.MaxValue is shown as '!'. The cell is re-centred before the scale animation plays.
    /// </summary>
    public void Init(int num, Sprite sprite)
    {
        this.num = num;
        imageBg.sprite = sprite;
        if (num == int.MaxValue)
            numTxt.text = "!";
        else
            numTxt.text = num.ToString();
        Item.transform.localPosition = Vector3.zero;
        Item.SetActive(true);
        scaleAnim.Play();
    }

    public void Right()
    {
        page.currentTargetItems.Remove(this);
        page.RightAction();
        RightAnim.Play();
    }

    public void Hide()
    {
        num = int.MaxValue;
        numTxt.text = string.Empty;
        Item.SetActive(false);
    }

    public void Tips()
    {
        itemTipsAnim.Play();
    }
}
