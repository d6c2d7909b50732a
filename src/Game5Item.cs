/*
 * A clickable Game5 card with four mutually exclusive faces: normal, right, wrong and answer.
 * Start caches the CommonAnimation and registers the click handler. A click while page.isPlaying
 * and the normal face is showing reports a hit or a miss to the page. Flip plays the animation and
 * swaps the face in a callback that acts only while isFoward is true, then clears the flag and
 * plays the animation again.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class Game5Item : MonoBehaviour
{
    public Game5Page page;

    public GameObject normal;
    public GameObject right;
    public GameObject wrong;
    public GameObject answer;

    public bool isTarget = false;
    public CommonAnimation flipCA;

    private void Start()
    {
        flipCA = GetComponent<CommonAnimation>();
        UGUIEventListener.Get(gameObject, null).onClick = Click;
    }

    private void Click(GameObject go)
    {
        // Requiring the normal face stops an already revealed card from being scored twice.
        if (page.isPlaying && normal.activeSelf)
        {
            if (isTarget)
            {
                Right();
            }
            else
            {
                Wrong();
            }
        }
    }

    public void Init()
    {
        ActivityNormal();
        gameObject.SetActive(true);
        isTarget = false;
    }

    public void SetTarget()
    {
        isTarget = true;
    }

    public void Flip(bool isFront)
    {
        // isFoward marks the first half of the flip; the callbacks below act only while it is
        // true, so when the second play ends they do nothing.
        flipCA.isFoward = true;
        if (isFront)
        {
            // Showing the front reveals targets with the right face, and other cards stay normal.
            flipCA.scaleEndAction = () =>
            {
                if (flipCA.isFoward)
                {
                    if (isTarget)
                    {
                        ActivityRight();
                    }
                    else
                    {
                        ActivityNormal();
                    }
                    flipCA.isFoward = false;
                    flipCA.Play();
                }
            };
        }
        else
        {
            flipCA.scaleEndAction = () =>
            {
                if (flipCA.isFoward)
                {
                    ActivityNormal();
                    flipCA.isFoward = false;
                    flipCA.Play();

                    // Once no flips remain, hiding the cards hands control to the player by
                    // enabling clicks.
                    if (page.game5DataModel.currentConfig.flipCount <= 0)
                    {
                        page.isPlaying = true;
                    }
                }
            };
        }
        flipCA.Play();
    }

    private void ActivityNormal()
    {
        this.normal.SetActive(true);
        this.right.SetActive(false);
        this.wrong.SetActive(false);
        this.answer.SetActive(false);
    }

    private void ActivityRight()
    {
        this.normal.SetActive(false);
        this.right.SetActive(true);
        this.wrong.SetActive(false);
        this.answer.SetActive(false);
    }

    public void GameOverActivityAnswer()
    {
        this.normal.SetActive(false);
        this.right.SetActive(false);
        this.wrong.SetActive(false);
        this.answer.SetActive(true);
    }

    public void Right()
    {
        ActivityRight();
        // Reports one correct pick to the page.
        page.RightAction(1, -1, -1);
    }

    private void Wrong()
    {
        // The shake flag compares the fail count before page.WrongAction runs.
        RuntimeTool.ShakeScreen(page.game5DataModel.currentFailCount >= page.game5DataModel.maxFailCount, true);
        this.normal.SetActive(false);
        this.right.SetActive(false);
        this.wrong.SetActive(true);
        this.answer.SetActive(false);
        page.WrongAction(1, -1, -1);
    }
}
