/*
 * Shows one copy of a generated item and handles a tap on it. Init copies the sprite, colour,
 * rotation and lone flag from the item's model, and Update spins the icon each frame according to
 * its rotation type. A tap always shows the click effect. Tapping the lone item activates the
 * page's right icon and calls RightAction. Tapping any other copy activates the wrong icon, plays
 * the lone item's animation through page.rightItem, calls WrongAction and shakes the screen.
 */
using protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game2Item : MonoBehaviour
{
    /// <summary>
    /// 游戏中对象
    /// </summary>
    public Game2Page page;
    public GameObject clickEffect;
    public Image icon;
    public Game2ItemRotateType rotateType;
    private bool isAlone;

    private void Start()
    {
        UGUIEventListener.Get(gameObject, null).onClick = delegate (GameObject a)
        {
            clickEffect.SetActive(true);
            //播放正确特效
            if (isAlone == true)
            {
                page.rightIcon.SetActive(true);
                page.RightAction();
            }
            else//播放错误特效
            {
                page.wrongIcon.SetActive(true);
                page.rightItem.PlayResult();
                page.WrongAction();
                RuntimeTool.ShakeScreen();
            }
        };
    }

    public void Init(Game2ItemModel itemModel,bool isAlone)
    {
        this.icon.sprite = itemModel.sprite;
        this.icon.color = itemModel.color;
        this.rotateType = itemModel.rotateType;
        this.isAlone = isAlone;
        
        transform.SetSiblingIndex(Random.Range(0, transform.childCount));
    }

    public void PlayResult()
    {
        transform.GetComponentInChildren<CommonAnimation>().Play();
    }

    private void Update()
    {
        if (rotateType == Game2ItemRotateType.Clockwise)
        {
            // The rotation is scaled by deltaTime so that its speed does not depend on frame rate;
            // the negated vector turns the icon clockwise.
            icon.transform.Rotate(-ConstantUtils.VecForward90 * Time.deltaTime);
        }
        else if (rotateType == Game2ItemRotateType.Anticlockwise)
        {
            icon.transform.Rotate(ConstantUtils.VecForward90 * Time.deltaTime);
        }
    }
}
