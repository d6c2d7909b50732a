/*
 * Controls the player car on a track. LoadAndRest stores the track and places the car in a random
 * lane. Each click from the track calls Translat, which moves the car to the next lane and wraps
 * around after the last one. Tranlat runs the lane change as a short sideways move with a tilt
 * that relaxes back to upright. Trigger contacts with any HDWObj are passed to the game pass for
 * resolution. SetState shows or hides the invincibility animation.
 */
using DG.Tweening;
using UnityEngine;
using XLua;

namespace Game18Page
{
    [Hotfix]
    public class HDWPlayer : HDWObj
    {
        private HDWTrack Track;

        public SequenceAnimation Anim;
        public CommonAnimation Shank;

        public float MoveSpeed;

        private int Index;
        /// <summary>
        /// Holds the current sideways move tween, so a new lane change can cancel it and
        /// Pause/Renum can control it.
        /// </summary>
        Tweener tweener;

        public void LoadAndRest(HDWTrack _track)
        {
            OBJType = HDWOBJTYPE.PLAYER;
            Track = _track;
            Rest();
        }

        void RandomOrigTrans()
        {
            Index = UnityEngine.Random.Range(0, Track.TrackArray.Length);
            // The car starts 30% of the canvas height below the centre, at the chosen lane's x.
            transform.localPosition = new Vector3(Track.TrackArray[Index].x, PageManager.canvasHeight * -0.3f, 0);
        }

        public void Tranlat(Vector3 _pos)
        {
            // The sign of ro.x sets the tilt side. Moving left tilts +40 degrees and then settles
            // at +10; moving right uses the mirrored angles.
            var ro = _pos - transform.localPosition;

            if (ro.x < 0)
            {

                transform.DOLocalRotateQuaternion(Quaternion.AngleAxis(40, Vector3.forward), 0.03f).OnComplete(() =>
                {
                    transform.DOLocalRotateQuaternion(Quaternion.AngleAxis(10, Vector3.forward), 0.06f);
                });
            }
            else
            {

                transform.DOLocalRotateQuaternion(Quaternion.AngleAxis(-40, Vector3.forward), 0.03f).OnComplete(() =>
                {
                    transform.DOLocalRotateQuaternion(Quaternion.AngleAxis(-10, Vector3.forward), 0.06f);
                });
            }

            // Kills the previous move before starting a new one, so rapid clicks do not stack
            // competing x tweens.
            if (tweener != null)
            {
                tweener.Kill();
                tweener = null;
            }

            // When the move ends, the car's rotation eases back to upright over 0.06 seconds.
            tweener = transform.DOLocalMoveX(_pos.x, 0.15f).OnComplete(() =>
            {
                transform.DOLocalRotateQuaternion(Quaternion.AngleAxis(0, Vector3.forward), 0.06f);
            });
        }

        public void SetState(GAMESTATE curState)
        {
            if (curState == GAMESTATE.INIT)
            {
                Anim.Stop();
                Anim.gameObject.SetActive(false);
            }
            else if (curState == GAMESTATE.INVINCIBLE)
            {
                Anim.gameObject.SetActive(true);
                Anim.Rewind();
            }
        }


        public void Translat()
        {
            Index++;
            if (Index >= Track.TrackArray.Length)//代替取余
            {
                Index = 0;
            }

            // Only the x of this vector is used by Tranlat's move, so the screen-based y has no
            // effect on position.
            Tranlat(new Vector3(Track.TrackArray[Index].x, Screen.height * -0.3f, 0));
        }

        public void IsShow(bool _res)
        {
            gameObject.SetActive(_res);
        }

        /// <summary>
        /// Pauses only the sideways move; the rotation tweens are not tracked and keep running.
        /// </summary>
        public void Pause()
        {
            if (tweener != null)
            {
                tweener.Pause();
            }
        }

        public void Renum()
        {
            if (tweener != null)
            {
                tweener.Play();
            }
        }

        public void Rest()
        {
            Anim.Stop();
            Anim.gameObject.SetActive(false);
            RandomOrigTrans();
        }

        void OnTriggerEnter2D(Collider2D collision)
        {
            HDWObj obj = collision.gameObject.GetComponent<HDWObj>();
            if (obj == null)
            {
                return;
            }
            // Every HDWObj contact, whatever its type, is handed to the game pass along with this
            // player.
            Track.trackManager.gamePass.Collision(this, obj);
        }

        public void PlayShank()
        {
            Shank.Play();
        }

        public void StopShank()
        {
            Shank.Stop();
        }
    }
}
