/*
 * Finds every HDWTrack under this object and passes the game's lifecycle calls and each scroll
 * step on to all of them in order. LoadAndRest must run first, because it fills the track array
 * that the other methods loop over.
 */
using UnityEngine;
using XLua;

namespace Game18Page
{

    [Hotfix]
    public class HDWTrackManager : MonoBehaviour
    {
        public Game18Pass gamePass;

        HDWTrack[] TarckArray;

        public void AutoRoll(float step)
        {
            for (int i = 0; i < TarckArray.Length; i++)
            {
                TarckArray[i].AutoRoll(step);
            }
        }

        public void LoadAndRest(Game18Pass gamePass)
        {
            this.gamePass = gamePass;
            // GetComponentsInChildren includes active tracks at any depth, including this object
            // itself.
            TarckArray = GetComponentsInChildren<HDWTrack>();
            for (int i = 0; i < TarckArray.Length; i++)
            {
                TarckArray[i].LoadAndRest(this);
            }
        }

        public void GameRoundStart()
        {
            for (int i = 0; i < TarckArray.Length; i++)
            {
                TarckArray[i].GameStart();//开始生成
            }
        }

        public void GamePause()
        {
            // This null check means GamePause can be called before LoadAndRest without failing.
            // The other methods have no such check.
            if (TarckArray != null)
            {
                for (int i = 0; i < TarckArray.Length; i++)
                {
                    TarckArray[i].GamePause();
                }
            }
        }

        public void GameReset()
        {
            for (int i = 0; i < TarckArray.Length; i++)
            {
                TarckArray[i].GameRestart();
            }
        }

        public void SetCarState(GAMESTATE curState)
        {
            for (int i = 0; i < TarckArray.Length; i++)
            {
                TarckArray[i].SetCarState(curState);
            }
        }
    }
}
