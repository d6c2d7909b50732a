/*
 * One clickable lane pair with its own player, generator and recovery. LoadAndRest builds the two
 * lane centres first, then sets up the generator, recovery and player with this track. The player
 * needs TrackArray to pick its start lane. Clicks move the player to the other lane unless the
 * game is paused on a collision. The start, pause, restart and scroll calls are passed on to the
 * generator.
 */
using UnityEngine;
using XLua;

namespace Game18Page
{
    [Hotfix]
    public class HDWTrack : MonoBehaviour
    {
        public HDWTrackManager trackManager;

        public HDWPlayer Player;
        public HDWGenerator Generator;
        public HDWRecovery Recovery;

        public Vector3[] TrackArray;

        public void LoadAndRest(HDWTrackManager hDWTrackManager)
        {
            trackManager = hDWTrackManager;
            // Makes the whole track area the click target for lane changes.
            UGUIEventListener.Get(gameObject).onClick = OnClickTrack;
            LoadTrack();
            Generator.LoadAndRest(this);
            Recovery.LoadAndRest(this);
            Player.LoadAndRest(this);
        }


        void LoadTrack()
        {
            float span = transform.GetComponent<RectTransform>().rect.width;
            TrackArray = new Vector3[2];

            // The sign flips after each lane. For a 400-wide track this gives -100 and then 100,
            // the centres of the left and right halves.
            for (int i = 0; i < TrackArray.Length; i++)
            {
                TrackArray[i] = new Vector3(span * -0.25f, 0, 0);
                span *= -1;
            }
        }

        public void SetCarState(GAMESTATE curState)
        {
            Player.SetState(curState);
        }

        void OnClickTrack(GameObject go)
        {
            // Lane changes are ignored while the game is held after a collision.
            if (trackManager.gamePass.IsCollisonPause)
                return;
            Player.Translat();
        }

        public void GameStart()
        {
            Generator.Play();
        }

        public void GamePause()
        {
            Generator.Pause();
        }

        public void GameRestart()
        {
            Generator.Stop();
            Player.StopShank();
        }

        public void AutoRoll(float step)
        {
            Generator.AutoRoll(step);
        }
    }
}
