/*
 * Spawns bullets for one track on a timer. While running, the countdown drops by frame time. When
 * it reaches zero, the generator asks the shared pool for a bullet and draws the next interval
 * from Record's MinGenTime and MaxGenTime. Init must run first, because Update reads gamePass.
 * Play and Pause toggle the timer without resetting it.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;


namespace Game8Page
{
    /// <summary>
    /// Game8ï¼šDev_Game055_å…³å¡é—¯å…³è™«æŠ¤å¤§æˆ˜
    /// </summary>
    [XLua.Hotfix]
    public class GPGenerate : MonoBehaviour
    {
        public Game8Pass gamePass;
        private float GenBulletTime;    //ç”Ÿæˆå€’æ•¸æ™‚é–“
        private bool IsTimer;           //è¨ˆæ™‚å•Ÿå‹•

        #region æ›´æ–°
        private void Update()
        {
            if (IsTimer)
            {
                // If SetGenerateTime was never called, the timer starts at 0, so the first running
                // frame spawns at once.
                GenBulletTime -= Time.deltaTime;
                if (GenBulletTime <= 0)
                {
                    GenerateBullet();
                    // Any overshoot is dropped. With 0.5 s left and a 0.6 s frame, a bullet spawns
                    // and a fresh interval starts from the drawn value.
                    SetGenerateTime(UnityEngine.Random.Range(gamePass.Main.Record.MinGenTime, gamePass.Main.Record.MaxGenTime));
                }
            }
        }
        #endregion

        #region åˆå§‹åŒ–
        public void Init(Game8Pass _gamePass)
        {
            gamePass = _gamePass;
        }

        //è¨­ç½®å¯¬åº¦
        public void SetWidth(float trackWidth)
        {
            // Only the width changes, and the current height is kept.
            GetComponent<RectTransform>().sizeDelta = new Vector2(trackWidth, GetComponent<RectTransform>().sizeDelta.y);
        }

        //è¨­å®šè¨ˆæ™‚
        public void SetGenerateTime(float _genTime)
        {
            GenBulletTime = _genTime;
        }
        #endregion
        /// <summary>
        /// è¯ç³»æ± ç”Ÿæˆæ–¹æ³•
        /// </summary>
        //ç”Ÿæˆå­å½ˆ
        private void GenerateBullet()
        {
            gamePass.BulletPool.GenBullet(this);
        }

        #region ç©æ³•é¨æƒå€
        //é–‹å§‹éŠæˆ²
        public void GameStart()
        {
            Play();
        }

        //çµæŸéŠæˆ²
        public void GamePause()
        {
            Pause();
        }

        //é–‹å§‹ç”Ÿæˆ
        public void Play()
        {
            IsTimer = true;
        }

        //æš«åœç”Ÿæˆ
        public void Pause()
        {
            // The remaining countdown is kept, so Play continues from where Pause stopped.
            IsTimer = false;
        }
        #endregion
    }
}
