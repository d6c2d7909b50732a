/*
 * A single marker on the mileage bar: while ahead, a head image slides along x; while behind, it
 * is swapped for a tag pinned at the local origin. A mileage label goes with it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game18Page
{
    public class HDWPlayerFlag : MonoBehaviour
    {
        public GameObject Tag;

        public MultilingualText Text;

        public Image Head;

        public void SetProperty(HDWMileageFlag hDWMileageFlag, Sprite headImg)
        {
            SetHead(headImg);
            SetDis(0);
        }

        void SetHead(Sprite _sprite)
        {
            Head.sprite = _sprite;
        }

        public void SetMileage(int _num)
        {
            Text.SetText(_num + "m");
        }

        public void SetState(HDWPLAYERTAG _state)
        {
            switch (_state)
            {
                case HDWPLAYERTAG.ADVANCE:
                    Head.gameObject.SetActive(true);
                    Tag.SetActive(false);
                    break;
                case HDWPLAYERTAG.BACKWARD:
                    // Snapping to the origin puts the behind tag at the bar's start, whatever x
                    // was set before.
                    transform.localPosition = Vector3.zero;
                    Head.gameObject.SetActive(false);
                    Tag.SetActive(true);
                    break;
            }
        }

        public void SetDis(float _dis)
        {
            // Only x varies; y and z are always reset to 0.
            transform.localPosition = new Vector3(_dis, 0, 0);
        }

        public enum HDWPLAYERTAG
        {
            ADVANCE, BACKWARD
        }
    }
}
