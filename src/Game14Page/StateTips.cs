/*
 * Shows, hides and recolors one rule tip; its CurStateTips value serves as the tip's index in
 * Game14Pass.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game14Page {
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class StateTips : MonoBehaviour {
        public STATETIPS CurStateTips;
        public Image Pic;
        public Color NormalColor;
        public Color LightColor;

        public void Hide() {
            gameObject.SetActive(false);
        }

        public void Show() {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Lighting and normal only change the image color, not visibility.
        /// </summary>
        public void SetLight() {
            SetColor(LightColor);
        }

        public void SetNormal() {
            SetColor(NormalColor);
        }

        public void SetColor(Color _color) {
            Pic.color = _color;
        }
    }
}
