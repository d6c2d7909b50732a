/*
 * Writes an integer to its text with an "m" suffix, so 300 shows as "300m".
 */
using UnityEngine;

namespace Game18Page
{
    public class HDWMileageTag : MonoBehaviour
    {
        public MultilingualText Text;

        public void SetMileage(int num)
        {
            Text.SetText(num + "m");
        }
    }
}
