/*
 * Moves four background layers in a parallax when the player drags the scene, each layer moving by
 * a fixed fraction of the drag. Dragging is damped near the edges of the widest layer and refused
 * past them. After the drag ends, Update eases the layers back toward the centre for a short time.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class MainSceneEffect : MonoBehaviour
{

    public GameObject bgLayer1;
    public GameObject bgLayer2;
    public GameObject bgLayer3;
    public GameObject bgLayer4;

    private float baseSpeed = 1;
    private float lerpRatio = 1;
    private float moveXRange;
    private Vector3 layer1Speed = Vector3.zero;
    private Vector3 layer2Speed = Vector3.zero;
    private Vector3 layer3Speed = Vector3.zero;
    private Vector3 layer4Speed = Vector3.zero;

    private float speed;
    private float tempSpeedX;
    private bool isSpringback;

    void Start()
    {
        layer1Speed = Vector3.right * baseSpeed * 0.1f;
        layer2Speed = Vector3.right * baseSpeed * 0.3f;
        layer3Speed = Vector3.right * baseSpeed * 0.6f;
        layer4Speed = Vector3.right * baseSpeed * 0.8f;

        UGUIEventListenerContainDrag.Get(this.gameObject, "BtnClick").onDrag = Drag;
        UGUIEventListenerContainDrag.Get(this.gameObject, "BtnClick").onDragEnd = DragEnd;



        // moveXRange is half of how much wider the fourth layer is than the canvas; for example, a
        // width of 2000 on a 1280 canvas gives 360.
        moveXRange = (bgLayer4.GetComponent<RectTransform>().rect.width - PageManager.canvasWidth) * 0.5f;
    }
    void Drag(GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
    {
        // The ratio shrinks with distance from the centre: 1.1 at x = 0, 0.6 at x = 180 with range
        // 360. When the drag points back toward the centre, one of the branches below replaces it
        // with a value above 1.
        lerpRatio = 1.1f - Mathf.Abs(bgLayer4.transform.localPosition.x) / moveXRange;

        var delta = InputUtils.GetTouchDeltaPosition(0);
        float speed = delta.x;
        var finalSpeed = 0f;
        if (speed < 0)
        {
            if (bgLayer4.transform.localPosition.x > 0)
                lerpRatio = 1 + bgLayer4.transform.localPosition.x / moveXRange;

            finalSpeed = speed * lerpRatio;

            // The fourth layer's next x position is predicted first, and the whole move is dropped
            // if it would leave the range from -moveXRange to moveXRange.
            Vector3 finalMove = finalSpeed * layer4Speed + bgLayer4.transform.localPosition;
            if (finalMove.x >= -moveXRange)
            {
                Move(finalSpeed);
            }
        }
        else
        {
            if (bgLayer4.transform.localPosition.x < 0)
                lerpRatio = 1 - bgLayer4.transform.localPosition.x / moveXRange;

            finalSpeed = speed * lerpRatio;

            Vector3 finalMove = finalSpeed * layer4Speed + bgLayer4.transform.localPosition;
            if (finalMove.x <= moveXRange)
            {
                Move(finalSpeed);
            }
        }
    }

    void DragEnd(GameObject go)
    {
        isSpringback = true;
        // Springback lasts only 0.2 seconds, so the layers ease partway toward the centre and then
        // stop wherever they are.
        UIUtils.DelayExecuteAction(0.2f, () => { isSpringback = false; });
    }

    void Update()
    {
        if (isSpringback)
        {
            // SmoothDamp eases the fourth layer's x toward 0 with a 0.1 second smooth time,
            // keeping its velocity in tempSpeedX across frames. The difference from the current x
            // is passed to Move as a speed.
            speed = Mathf.SmoothDamp(bgLayer4.transform.localPosition.x, 0, ref tempSpeedX, 0.1f);
            speed = speed - bgLayer4.transform.localPosition.x;
            Move(speed);
        }

    }

    /// <summary>
    /// Each layer moves by speed times its own factor, from 0.1 for the first layer to 0.8 for the
    /// fourth, so the layers drift apart in a parallax.
    /// </summary>
    public void Move(float speed)
    {
        bgLayer1.transform.position += speed * layer1Speed;
        bgLayer2.transform.position += speed * layer2Speed;
        bgLayer3.transform.position += speed * layer3Speed;
        bgLayer4.transform.position += speed * layer4Speed;

    }
}
