/*
 * One numbered tile in game 17. The page fills it with Init or blanks it with Hide. A tap locks
 * the tile and adds its number to the page's running sum. It then reports a right answer when the
 * sum equals the target, or a wrong one when the untapped tiles can no longer make up the
 * difference.
 */
using XLua;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
[Hotfix(HotfixFlag.Stateless)]
public class Game17Item : MonoBehaviour
{
    public Game17Page page;
    public GameObject Item;
    public Image Pic;
    public Image imageDisable;
    public Text numTxt;
    [HideInInspector]
    public int num;

    public CommonAnimation scaleAnim;
    public CommonAnimation itemTipsAnim;
    public Color colorNormal;
    public Color colorLight;
    public bool isDisable;

    // Use this for initialization
    void Start()
    {
        UGUIEventListener.Get(gameObject).onClick = a =>
        {
            // Taps are ignored outside play or once the target has already been reached.
            if (!page.isPlaying || page.numberSum == page.currentTargetNum) return;
            imageDisable.gameObject.SetActive(true);
            transform.GetComponent<Button>().interactable = false;
            isDisable = true;
            numTxt.color = colorLight;
            // Removed before CheckSurplusNum so that the search only covers untapped tiles.
            page.currentTargetItems.Remove(this);

            page.numberSum += num;
            if (page.numberSum == page.currentTargetNum)
            {
                Right();
                return;
            }

            // Example: target 10, and taps on 3 and 5 give 8; if the untapped tiles are 4 and 6,
            // no subset adds up to 2, so this counts as wrong.
            if (!page.CheckSurplusNum())
            {
                page.WrongAction();
            }
        };
    }

    public void Init(int num, Sprite sprite)
    {
        this.num = num;
        Pic.sprite = sprite;
        imageDisable.gameObject.SetActive(false);
        Pic.gameObject.SetActive(true);
        transform.GetComponent<Button>().interactable = true;
        numTxt.color = colorNormal;
        numTxt.text = num.ToString();
        Item.transform.localPosition = Vector3.zero;
        Item.SetActive(true);
        scaleAnim.Play();
    }

    public void Right()
    {
        // The right icon's animation has CreateNumGroup as its end action, set in Game17Page.Init.
        page.rightIcon.SetActive(true);
        page.RightAction();
    }

    public void Hide()
    {
        num = 0;
        numTxt.text = null;
        Item.SetActive(false);
    }
}
