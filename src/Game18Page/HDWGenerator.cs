/*
 * Spawns pairs of track items as the track scrolls. While generation is on, AutoRoll adds each
 * step to a running distance and calls GenerateObstacle once the randomly drawn gap has been
 * covered. Items come from the pass's pool and are placed at the left and right spawn points.
 * LoadAndRest must run before AutoRoll.
 */
using UnityEngine;
using DG.Tweening;

namespace Game18Page
{
    public class HDWGenerator : MonoBehaviour
    {
        public HDWTrack Track;

        public Transform LGenPoint;
        public Transform RGenPoint;

        public float Step;

        bool IsGen;

        HDWObstacle lastObs;

        float genDis;
        float nextGenDis;

        public void AutoRoll(float step)
        {
            Step = step;
            if (IsGen)
            {
                genDis += step;
                if (lastObs != null)
                {
                    // Overshoot past the gap: with a gap of 300, a distance of 290 plus a step of
                    // 15 gives 5, which becomes the new items' y offset.
                    float lerp = genDis - nextGenDis;
                    if (lerp >= 0)
                    {
                        GenerateObstacle(lerp);
                    }
                }
                else
                {
                    GenerateObstacle();
                }
            }
        }

        public void LoadAndRest(HDWTrack hDWTrack)
        {
            Track = hDWTrack;
            transform.localPosition = new Vector3(0, PageManager.canvasHeight * 0.6f, 0);
            float Width = GetComponent<RectTransform>().rect.width;
            // Each spawn point sits a quarter width to one side of centre, so a width of 800 gives
            // x values of -200 and 200.
            LGenPoint.localPosition = new Vector3(Width * -0.25f, 0, 0);
            RGenPoint.localPosition = new Vector3(Width * 0.25f, 0, 0);
        }

        void GenerateObstacle(float _lerp = 0)
        {
            Vector3 v3 = new Vector3(0, _lerp, 0);
            // r is 0, 1 or 2, so two spawns in three put an obstacle on the left and one in three
            // put a plus there; the right lane gets the other type half the time.
            int r = Random.Range(0, 3);
            if (r <= 1)
            {

                var obs = Track.trackManager.gamePass.ObsPool.GenObs(this, HDWObj.HDWOBJTYPE.OBSTACLE);
                obs.Activa(LGenPoint.position + v3);
                r = Random.Range(0, 2);
                if (r > 0)
                {
                    obs = Track.trackManager.gamePass.ObsPool.GenObs(this, HDWObj.HDWOBJTYPE.PLUS);
                    obs.Activa(RGenPoint.position + v3);
                }
                
                lastObs = obs;
            }
            else
            {
                var plus = Track.trackManager.gamePass.ObsPool.GenObs(this, HDWObj.HDWOBJTYPE.PLUS);
                plus.Activa(LGenPoint.position + v3);
                r = Random.Range(0, 2);
                if (r > 0)
                {
                    plus = Track.trackManager.gamePass.ObsPool.GenObs(this, HDWObj.HDWOBJTYPE.OBSTACLE);
                    plus.Activa(RGenPoint.position + v3);
                }
                
                lastObs = plus;
            }
            nextGenDis = Random.Range(Track.trackManager.gamePass.Main.Record.CurGenMinSpace, Track.trackManager.gamePass.Main.Record.CurGenMaxSpace);
            genDis = 0;
        }

        public void Stop()
        {
            IsGen = false;
            // Unlike Pause, clearing lastObs makes the first AutoRoll after Play spawn at once
            // instead of waiting for a gap.
            lastObs = null;
        }

        public void Play()
        {
            IsGen = true;
        }

        public void Pause()
        {
            IsGen = false;
        }
    }
}
