/*
 * Holds the digit a number button enters and shows or hides its ShootTips object on request.
 */
using UnityEngine;
namespace Game16Page
{
    [XLua.Hotfix]
    public class InputNum : MonoBehaviour
    {
        // 对应的数字
        public int Num;
        public GameObject ShootTips;

        public void ShowShootTips()
        {
            ShootTips.SetActive(true);
        }
        public void HideShootTips()
        {
            ShootTips.SetActive(false);
        }
    }
}
