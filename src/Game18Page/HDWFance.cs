/*
 * Lays out three fence pieces once in Awake from the current screen size. The left and right
 * pieces are set in from half the screen width by SideSpaceScaling of the width, and the middle
 * one sits at the origin. All three are made FanceWidthScaling of the screen wide and the full
 * screen height.
 */
using UnityEngine;
using XLua;

namespace Game18Page {
    [Hotfix]
    public class HDWFance : MonoBehaviour {
        public Transform Left;
        public Transform Middle;
        public Transform Right;

        public float SideSpaceScaling;
        public float FanceWidthScaling;

        void Awake () {
            float halfWidth = Screen.width * 0.5f;
            float spaceWidth = Screen.width * SideSpaceScaling;
            float fanceWidth = Screen.width * FanceWidthScaling;

            // Example: with a 1080-pixel-wide screen and SideSpaceScaling 0.1, the left piece goes
            // to -540 + 108 = -432 and the right piece to 432.
            Left.transform.localPosition = new Vector3 (-halfWidth + spaceWidth, 0, 0);
            Middle.transform.localPosition = Vector3.zero;
            Right.transform.localPosition = new Vector3 (halfWidth - spaceWidth, 0, 0);

            Left.transform.GetComponent<RectTransform> ().sizeDelta = new Vector2 (fanceWidth, Screen.height);
            Middle.transform.GetComponent<RectTransform> ().sizeDelta = new Vector2 (fanceWidth, Screen.height);
            Right.transform.GetComponent<RectTransform> ().sizeDelta = new Vector2 (fanceWidth, Screen.height);
        }
    }
}
