/*
 * A track object that scrolls downward as either a bonus pickup or an obstacle, depending on its
 * type. SetPerporty stores the generator, applies the type and marks the object alive. Activa then
 * places it and turns on movement, so Update moves it down by the generator's Step each frame. Hit
 * only hides the picture. HitFly tilts the object, fades it and flies it off over two seconds,
 * then calls Die. Die switches the object off and restores its picture, rotation and colour, so it
 * can be set up again.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace Game18Page
{
    [Hotfix]
    public class HDWObstacle : HDWObj
    {
        /// <summary>
        /// Supplies Step, the fixed per-frame fall distance, so every obstacle from one generator
        /// falls at the same rate.
        /// </summary>
        public HDWGenerator Gen;
        public BoxCollider2D Collider;

        public Image Pic;
        public Sprite PlusSprite;
        public Sprite ObstacleSprite;
        public bool IsMove;
        public Vector3 RotateDir;
        public float RotateSpeed;

        public CommonAnimation PlusAnim;

        public HDWObstacle()
        {
            RotateDir = Vector3.back;

            RotateSpeed = 10f;
        }

        void Update()
        {
            // It moves only while both flags are set. SetPerporty sets IsAlive, Activa sets IsMove,
            // and Die clears both.
            if (IsAlive && IsMove)
            {
                AutoMove();
            }
        }
        void AutoMove()
        {
            // The step is added once per frame and not scaled by Time.deltaTime, so the fall speed
            // follows the frame rate.
            transform.localPosition += Vector3.down * Gen.Step;//1pix*60frame=60pix/1s
        }

        /// <summary>
        /// Only PLUS enables the pulsing animation. NONE does not show a sprite and sends the
        /// object straight to Die.
        /// </summary>
        public override void SetType(HDWOBJTYPE _type)
        {
            OBJType = _type;
            switch (OBJType)
            {
                case HDWOBJTYPE.PLUS:
                    SetPic(PlusSprite);
                    Pic.gameObject.SetActive(true);
                    PlusAnim.enabled = true;
                    break;
                case HDWOBJTYPE.OBSTACLE:
                    PlusAnim.enabled = false;
                    SetPic(ObstacleSprite);
                    Pic.gameObject.SetActive(true);
                    break;
                case HDWOBJTYPE.NONE:
                    Die();
                    break;
            }
        }

        public void SetPerporty(HDWOBJTYPE type, HDWGenerator _gen)
        {
            Gen = _gen;
            SetType(type);

            IsAlive = true;
        }

        void SetPic(Sprite _sprite)
        {
            Pic.sprite = _sprite;
            RectTransform rect = transform.GetComponent<RectTransform>();
            // Resizes the object to the sprite's native pixel size, so each type keeps its own
            // dimensions.
            rect.sizeDelta = _sprite.rect.size;

            // The collider covers only the lower half of the sprite. For a 100-pixel-tall sprite
            // it is 50 tall, with its centre offset by -25.
            Collider.offset = new Vector2(0, _sprite.rect.size.y * -0.25f);
            Collider.size = new Vector2(_sprite.rect.size.x, _sprite.rect.size.y * 0.5f);
        }

        /// <summary>
        /// Shows Pic again here, because Hit hides it and the object may be reused.
        /// </summary>
        public override void Die()
        {
            PlusAnim.enabled = false;
            gameObject.SetActive(false);
            IsAlive = false;
            IsMove = false;
            Pic.gameObject.SetActive(true);
            transform.localRotation = Quaternion.identity;
            Pic.color = Color.white;
        }

        public override void Activa(Vector3 _pos)
        {
            IsMove = true;
            // Sets the world position, not the local position, so callers must pass a world-space
            // point.
            transform.position = _pos;
            gameObject.SetActive(true);
        }

        public override void Hit(UnityEngine.Events.UnityAction ua = null)
        {
            Pic.gameObject.SetActive(false);
        }

        public override void HitFly(UnityEngine.Events.UnityAction ua = null)
        {
            IsMove = false;
            transform.localRotation = Quaternion.AngleAxis(UnityEngine.Random.Range(60, -60), Vector3.forward);
            Pic.DOFade(0, 2);
            // The move target is taken from transform.up after the random tilt is applied, so the
            // object flies off at an angle. The callback is invoked once and then cleared after
            // Die.
            transform.DOLocalMove(transform.up * 500, 2).OnComplete(() =>
            {
                Die();
                if (ua != null)
                {
                    ua.Invoke();
                    ua = null;
                }
            });
        }
    }
}
