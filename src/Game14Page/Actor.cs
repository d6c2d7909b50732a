/*
 * Drives one actor image on the Game14 screen. Roll moves it a step in one of four directions and
 * wraps it to the opposite bound when it reaches an edge. SetRoundState swaps the sprite for the
 * given hint state and tweens the rotation toward a facing direction. PalyResult flashes the
 * Result image with a DOTween fade-and-grow, then restores it. Awake sets the wrap bounds to half
 * the screen plus half the actor, measured from the parent's origin.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

namespace Game14Page
{
    [Hotfix]
    public class Actor : MonoBehaviour
    {
        public Image Pic;
        public Image Result;

        public Sprite Moving;
        public Sprite Forward;
        public Sprite RecerseMoving;
        public Sprite ReverseForward;

        private Vector2 Size;

        /// <summary>
        /// Wrap bounds used by Roll; positions beyond plus or minus these values trigger a jump to
        /// the opposite side.
        /// </summary>
        private float UDtargetPointY;
        private float LRtargetPointX;

        private void Awake()
        {
            Size = GetComponent<RectTransform>().sizeDelta;
            // Example: on a screen 1080 pixels high with an actor 100 pixels tall, UDtargetPointY
            // is 540 + 50 = 590.
            UDtargetPointY = Screen.height * 0.5f + Size.y * 0.5f;
            LRtargetPointX = Screen.width * 0.5f + Size.x * 0.5f;
        }

        /// <summary>
        /// step is the distance to move in this call. If the bound ahead is closer than step, the
        /// actor jumps to the opposite bound and moves only the remainder. Example moving UP with
        /// bound 590: at y 580 with step 30, the distance is 10, so the actor jumps to -590 and
        /// ends at -570. A single call wraps at most once.
        /// </summary>
        public void Roll(MOVETYPE curRollDir, float step)
        {
            float distance;
            switch (curRollDir)
            {
                case MOVETYPE.UP:
                    distance = Vector3.Distance(new Vector3(transform.localPosition.x, UDtargetPointY, 0), transform.localPosition);
                    if (distance < step)
                    {
                        step -= distance;
                        transform.localPosition = new Vector3(transform.localPosition.x, -UDtargetPointY, 0);
                    }
                    transform.localPosition += Vector3.up * step;
                    break;
                case MOVETYPE.DOWN:
                    distance = Vector3.Distance(new Vector3(transform.localPosition.x, -UDtargetPointY, 0), transform.localPosition);
                    if (distance < step)
                    {
                        step -= distance;
                        transform.localPosition = new Vector3(transform.localPosition.x, UDtargetPointY, 0);
                    }
                    transform.localPosition += Vector3.down * step;
                    break;
                case MOVETYPE.LEFT:
                    distance = Vector3.Distance(new Vector3(-LRtargetPointX, transform.localPosition.y, 0), transform.localPosition);
                    if (distance < step)
                    {
                        step -= distance;
                        transform.localPosition = new Vector3(LRtargetPointX, transform.localPosition.y, 0);
                    }
                    transform.localPosition += Vector3.left * step;
                    break;
                case MOVETYPE.RIGHT:
                    distance = Vector3.Distance(new Vector3(LRtargetPointX, transform.localPosition.y, 0), transform.localPosition);
                    if (distance < step)
                    {
                        step -= distance;
                        transform.localPosition = new Vector3(-LRtargetPointX, transform.localPosition.y, 0);
                    }
                    transform.localPosition += Vector3.right * step;
                    break;
            }
        }

        /// <summary>
        /// The sprite changes immediately, while the rotation eases over 0.3 seconds.
        /// </summary>
        public void SetRoundState(STATETIPS state, MOVETYPE forwardDir)
        {
            SetState(state);
            SetForward(forwardDir);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Unity also calls a method named Reset in the editor when the component is added or
        /// reset.
        /// </summary>
        public void Reset()
        {
            Hide();
            ResetResult();
        }

        private void ResetResult()
        {
            Result.gameObject.SetActive(false);
            Result.color = Color.white;
            Result.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// The fade to transparent and the scale to 1.5 both take 0.5 seconds. When the scale tween
        /// completes, Result is hidden and restored to white at unit scale, and then the optional
        /// callback runs.
        /// </summary>
        public void PalyResult(UnityAction ua = null)
        {
            Result.gameObject.SetActive(true);
            Result.DOFade(0, 0.5f);
            Result.transform.DOScale(new Vector3(1.5f, 1.5f, 1f), 0.5f).OnComplete(() =>
            {
                ResetResult();
                if (ua != null)
                {
                    ua();
                    ua = null;
                }
            });
        }

        /// <summary>
        /// Any state not listed in the switch leaves Pic unchanged.
        /// </summary>
        void SetState(STATETIPS _state)
        {
            switch (_state)
            {
                case STATETIPS.MOVINGDIR:
                    Pic.sprite = Moving;
                    break;
                case STATETIPS.FORWARDDIR:
                    Pic.sprite = Forward;
                    break;
                case STATETIPS.REVERSEMOVINGDIR:
                    Pic.sprite = RecerseMoving;
                    break;
                case STATETIPS.REVERSEFORWARDDIR:
                    Pic.sprite = ReverseForward;
                    break;
            }
        }

        /// <summary>
        /// Each direction maps to a Z rotation (UP 0, LEFT 90, DOWN 180, RIGHT -90 degrees),
        /// tweened over 0.3 seconds; any other value starts no tween.
        /// </summary>
        void SetForward(MOVETYPE _moveType)
        {
            switch (_moveType)
            {
                case MOVETYPE.UP:
                    transform.DORotateQuaternion(Quaternion.AngleAxis(0, Vector3.forward), 0.3f);
                    break;
                case MOVETYPE.DOWN:
                    transform.DORotateQuaternion(Quaternion.AngleAxis(180, Vector3.forward), 0.3f);
                    break;
                case MOVETYPE.LEFT:
                    transform.DORotateQuaternion(Quaternion.AngleAxis(90, Vector3.forward), 0.3f);
                    break;
                case MOVETYPE.RIGHT:
                    transform.DORotateQuaternion(Quaternion.AngleAxis(-90, Vector3.forward), 0.3f);
                    break;
            }
        }
    }
}
