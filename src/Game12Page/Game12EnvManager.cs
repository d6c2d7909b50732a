/*
 * Shows water ripples at random intervals. Awake gathers and hides the children of WaterRippleNode
 * and arms a timer between minTime and maxTime. Update counts the timer down by frame time; at
 * zero or below, it shows ripples and rearms the timer.
 */
using UnityEngine;
using XLua;
namespace Game12Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game12EnvManager : MonoBehaviour
    {
        public Game12Pass gamePass;
        public GameObject WaterRippleNode;
        public float minTime;
        public float maxTime;
        public bool IsPlayWaterRipple;
        float _time;
        public GameObject[] waterrippleArray;

        void Update()
        {
            if (IsPlayWaterRipple)
            {
                // IsPlayWaterRipple is cleared here and set again by WaterRippleRandomTime, so the
                // cycle repeats for as long as nothing else clears the flag.
                if (_time <= 0)
                {
                    IsPlayWaterRipple = false;
                    RandomWaterRipple();
                    WaterRippleRandomTime();
                }
                _time -= Time.deltaTime;
            }
        }

        void RandomWaterRipple()
        {
            if (waterrippleArray != null && waterrippleArray.Length > 0)
            {
                // Makes two random picks per cycle, and the same child can be picked twice.
                // Ripples shown here are not hidden by this class.
                for (var i = 0; i < 2; i++)
                {
                    var index = Random.Range(0, waterrippleArray.Length);
                    waterrippleArray[index].SetActive(true);
                }
            }
        }
        void WaterRippleRandomTime()
        {
            _time = Random.Range(minTime, maxTime);
            IsPlayWaterRipple = true;
        }


        void Awake()
        {
            waterrippleArray = new GameObject[WaterRippleNode.transform.childCount];
            for (var i = 0; i < WaterRippleNode.transform.childCount; i++)
            {
                waterrippleArray[i] = WaterRippleNode.transform.GetChild(i).gameObject;
                waterrippleArray[i].SetActive(false);
            }
            WaterRippleRandomTime();
        }

        public void LoadAndRest(Game12Pass _gamePass)
        {
            gamePass = _gamePass;
        }

        public void ClearActorPool()
        {
        }
    }
}
