/*
 * Shows one line of question text whose colour is set apart from its wording, hiding and showing
 * it by tweening its scale to zero or one over half a second.
 */
using UnityEngine;
using DG.Tweening;
namespace Game9Page
{
    public class Topic : MonoBehaviour
    {
        public MultilingualText ProplemTxt;

        public void SetText(string _str)
        {
            ProplemTxt.SetText(_str);
        }

        public void SetColor(Color _color)
        {
            ProplemTxt.color = _color;
        }

        public void Hide()
        {
            transform.DOScale(Vector3.zero, 0.5f);
        }

        public void Show()
        {
            transform.DOScale(Vector3.one, 0.5f);
        }
    }
}
