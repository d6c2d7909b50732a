/*
 * Stretches a road tile to the canvas height and places its two centre lines at a quarter of the
 * tile width on either side of the middle.
 */
using UnityEngine;
using XLua;

namespace Game18Page
{
    [Hotfix]
    public class HDWRollLand : MonoBehaviour
    {
        public bool IsAlive;
        public Transform LMiddleLine;
        public Transform RMiddleLine;

        public void RestSize()
        {
            Vector2 o_Size = GetComponent<RectTransform>().sizeDelta;
            GetComponent<RectTransform>().sizeDelta = new Vector2(o_Size.x, PageManager.canvasHeight);

            // o_Size is read before resizing, but only its width is used, so the line spacing
            // follows the width set by the caller.
            LMiddleLine.transform.localPosition = new Vector3(o_Size.x * -0.25f, 0, 0);
            RMiddleLine.transform.localPosition = new Vector3(o_Size.x * 0.25f, 0, 0);
        }

    }
}
