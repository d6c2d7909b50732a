/*
 * Drives the repeated tile exchanges. Each time the callback set on timer.endAction runs while the
 * page is playing, it swaps tiles, shortens the interval down to a floor, and restarts the timer.
 * Once the page stops playing, the timer is no longer reset.
 */
using UnityEngine;
using XLua;
[Hotfix]
public class Game3Timer : MonoBehaviour
{
    public Game3Page page;

    public Timer timer;
    private int reductionTime;
    public void Init(int timeLength,int reductionTime)
    {
        timer.allLength = timeLength;
        this.reductionTime = reductionTime;
        
        timer.endAction = () =>
        {
            if (page.isPlaying)
            {
                page.ExchangeElement();
                // Shortening only happens while the length is above exchangeTimeRange[1]. For
                // example, range [10,4] with reduction 2 gives 10→8→6→4, then stays at 4.
                if(timer.allLength> page.game3DataModel.currentConfig.exchangeTimeRange[1])
                {
                    timer.allLength -= this.reductionTime;
                }
                timer.ResetTimer();
            }
        };
    }

    public void StartTimer()
    {
        timer.ResetTimer();
    }

}
