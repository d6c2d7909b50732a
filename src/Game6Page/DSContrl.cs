/*
 * Drives one cell of the level-six grid: a single component whose CTRLTYPE decides whether it
 * shows as an empty slot, a route or nav cell, a nozzle that turns bullets, a target or a shoot
 * point. Setup runs SetProperty for sizing, then SetType, SetForward and EjectionType, then
 * FlushType to apply the visuals; ShowTarget later unlocks input. Bullets entering the trigger are
 * handled by type: nozzles rewrite the bullet's CurDir in place, and targets remove the bullet and
 * report to gamePass.ChangeDone. A clicked target passes this cell to gamePass.Shoot.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Game6Page
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DSContrl : MonoBehaviour
    {
        public Game6Pass gamePass;
        public GameObject NavNode;
        public Button Btn;
        public Image BG;
        public Image Pic;
        public Vector2Int OutDir;
        public Vector2Int InDir;
        public Vector2Int Dim;
        public SequenceAnimation SpriteAnim;
        public List<Sprite> Ejection_Sprites;
        public Sprite ShootPointNormal;
        public Sprite ShootPointLight;
        public Sprite TargetNormal;
        public Sprite TargetLight;

        /// <summary>
        /// Read by FlushType, ShowTarget and the trigger handler; changing it has no visible effect
        /// until FlushType runs again.
        /// </summary>
        public CTRLTYPE Type;
        public DIR Forward;
        /// <summary>
        /// Picks which of the two turn tables Ejection uses and whether FlushType rotates the
        /// nozzle by 0 or 90 degrees.
        /// </summary>
        public EJECTIONTYPE EjectionType;

        public void SetProperty(CTRLTYPE _type, Vector2Int _dim)
        {
            Type = _type;
            Dim = _dim;

            // Input stays off until ShowTarget enables it for cells that are not shoot points.
            Btn.interactable = false;

            //根据格子尺寸设置导航节点大小
            Vector2 gridSize = new Vector2(gamePass.Main.Record.GridWidth, gamePass.Main.Record.GridHeight);
            // The nav node is half a grid cell and each nav point a fifth of one: a 100 x 80 grid
            // gives a 50 x 40 node and 20 x 16 points. The sizes come from Record, so the round
            // config must be loaded before this runs.
            NavNode.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(gridSize.x * 0.5f, gridSize.y * 0.5f);
            Vector2 navPointSize = new Vector2(gridSize.x * 0.2f, gridSize.y * 0.2f);
            for (int i = 0; i < NavNode.transform.childCount; i++)
            {
                NavNode.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta = navPointSize;
            }
        }
        /// <summary>
        /// 设置发射方向
        /// </summary>
        public void SetForward(DIR _dir)
        {
            Forward = _dir;
        }
        /// <summary>
        /// 设置类型
        /// </summary>
        public void SetType(CTRLTYPE _type)
        {
            Type = _type;
        }
        /// <summary>
        /// 根据当前类型刷新显示
        /// </summary>
        public void FlushType()
        {
            // Each case sets only the objects it names; anything it does not touch keeps whatever
            // state the previous type left behind.
            switch (Type)
            {
                case CTRLTYPE.NONE:
                    NavNode.SetActive(false);
                    // A fully transparent colour hides the background but leaves its GameObject
                    // active, whereas DISABLE deactivates it.
                    BG.color = new Color(0, 0, 0, 0);
                    Pic.gameObject.SetActive(false);
                    break;
                case CTRLTYPE.DISABLE:
                    for (int i = 0; i < NavNode.transform.childCount; i++)
                    {
                        NavNode.transform.GetChild(i).gameObject.SetActive(false);
                    }
                    NavNode.SetActive(false);
                    Pic.gameObject.SetActive(false);
                    BG.gameObject.SetActive(false);
                    break;
                case CTRLTYPE.ROUTE:
                    Pic.gameObject.SetActive(false);
                    BG.color = Color.white;
                    NavNode.SetActive(true);
                    break;
                case CTRLTYPE.EJECTION:
                    // Any other EjectionType value keeps the previous rotation.
                    if (EjectionType == EJECTIONTYPE.LEFTUP)
                    {
                        Pic.transform.rotation = Quaternion.AngleAxis(0, Vector3.forward);
                    }
                    else if (EjectionType == EJECTIONTYPE.RIGHTUP)
                    {
                        Pic.transform.rotation = Quaternion.AngleAxis(90, Vector3.forward);
                    }
                    // The first ejection frame serves as the idle nozzle image, so an empty
                    // Ejection_Sprites list throws here.
                    SetPic(Ejection_Sprites[0]);
                    BG.color = Color.white;
                    break;
                case CTRLTYPE.TARGET:
                    NavNode.SetActive(false);
                    BG.color = new Color(0, 0, 0, 0);
                    // Clicks routed through the listener go to OnSelectTarget.
                    UGUIEventListener.Get(Btn.gameObject, "BtnClick").onClick = OnSelectTarget;
                    SetPic(TargetNormal);
                    Pic.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    Pic.gameObject.SetActive(true);
                    break;
                case CTRLTYPE.SHOOTPOINT:
                    // Rotation is about the z axis, with positive angles counterclockwise: UP is
                    // 0, LEFT 90, DOWN 180 and RIGHT -90.
                    if (Forward == DIR.UP)
                    {
                        Pic.transform.rotation = Quaternion.AngleAxis(0, Vector3.forward);
                    }
                    else if (Forward == DIR.DOWN)
                    {
                        Pic.transform.rotation = Quaternion.AngleAxis(180, Vector3.forward);
                    }
                    else if (Forward == DIR.LEFT)
                    {
                        Pic.transform.rotation = Quaternion.AngleAxis(90, Vector3.forward);
                    }
                    else if (Forward == DIR.RIGHT)
                    {
                        Pic.transform.rotation = Quaternion.AngleAxis(-90, Vector3.forward);
                    }
                    BG.color = new Color(0, 0, 0, 0);
                    NavNode.SetActive(false);
                    Pic.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    SetPic(TargetNormal);
                    Pic.gameObject.SetActive(true);
                    break;
                case CTRLTYPE.NAV:
                    NavNode.SetActive(true);
                    Pic.gameObject.SetActive(false);
                    BG.color = Color.white;
                    break;
            }
        }
        /// <summary>
        /// 喷射
        /// </summary>
        /// <param name="_bullet"></param>
        void Ejection(DSBullte _bullet)
        {
            // Swaps the animation to the ejection frames and restarts it, then snaps the bullet to
            // this cell's localPosition before turning it.
            SpriteAnim.SpriteFrames = Ejection_Sprites;
            Pic.gameObject.SetActive(true);
            SpriteAnim.Rewind();
            _bullet.SetPosition(transform.localPosition);
            // LEFTUP swaps x and y, so up (0,1) becomes right (1,0) and left becomes down. RIGHTUP
            // maps (x,y) to (-y,-x), so up becomes left and right becomes down. A direction not
            // equal to one of the four unit vectors is left unchanged.
            if (_bullet.CurDir == Vector3.up)
            {
                if (EjectionType == EJECTIONTYPE.LEFTUP)
                {
                    _bullet.CurDir = Vector3.right;
                }
                else if (EjectionType == EJECTIONTYPE.RIGHTUP)
                {
                    _bullet.CurDir = Vector3.left;
                }
            }
            else if (_bullet.CurDir == Vector3.down)
            {
                if (EjectionType == EJECTIONTYPE.LEFTUP)
                {
                    _bullet.CurDir = Vector3.left;
                }
                else if (EjectionType == EJECTIONTYPE.RIGHTUP)
                {
                    _bullet.CurDir = Vector3.right;
                }
            }
            else if (_bullet.CurDir == Vector3.left)
            {
                if (EjectionType == EJECTIONTYPE.LEFTUP)
                {
                    _bullet.CurDir = Vector3.down;
                }
                else if (EjectionType == EJECTIONTYPE.RIGHTUP)
                {
                    _bullet.CurDir = Vector3.up;
                }
            }
            else if (_bullet.CurDir == Vector3.right)
            {
                if (EjectionType == EJECTIONTYPE.LEFTUP)
                {
                    _bullet.CurDir = Vector3.up;
                }
                else if (EjectionType == EJECTIONTYPE.RIGHTUP)
                {
                    _bullet.CurDir = Vector3.down;
                }
            }
        }
        /// <summary>
        /// 渲染为普通射击模式
        /// </summary>
        public void ShootNormal()
        {
            SetPic(ShootPointNormal);
        }
        /// <summary>
        /// 渲染为选中射击模式
        /// </summary>
        public void ShootLight()
        {
            SetPic(ShootPointLight);
        }
        /// <summary>
        /// Highlights the target sprite before handing this cell to gamePass.Shoot.
        /// </summary>
        void OnSelectTarget(GameObject obj)
        {
            SetPic(TargetLight);
            gamePass.Shoot(this);
        }
        /// <summary>
        /// 更换图片
        /// </summary>
        ///  <param name="_sprite"></param>
        void SetPic(Sprite _sprite)
        {
            Pic.sprite = _sprite;
        }
        /// <summary>
        /// 显示喷管
        /// </summary>
        ///  <param name="ua"></param>
        public void ShowEjection(UnityAction ua = null)
        {
            // Grows the picture from zero to full size over 2 seconds, then shrinks it back over 1
            // second. It then hides the picture and resets its scale to one so later displays
            // start at normal size. ua runs once at the end, about 3 seconds after the call.
            Pic.transform.localScale = Vector3.zero;
            Pic.gameObject.SetActive(true);
            Pic.transform.DOScale(Vector3.one, 2).OnComplete(
               () =>
               {
                   Pic.transform.DOScale(Vector3.zero, 1).OnComplete(
                        () =>
                        {
                            Pic.gameObject.SetActive(false);
                            Pic.transform.localScale = Vector3.one;
                            if (ua != null)
                            {
                                ua();
                                ua =null;
                            }
                        });
               });
        }
        /// <summary>
        /// 显示
        /// </summary>
        public void ShowTarget()
        {
            // Shoot points switch to their normal shoot-point sprite; every other type instead has
            // its button made interactable.
            if (Type == CTRLTYPE.SHOOTPOINT) //射击点类型
            {
                ShootNormal();
            }
            else
            {
                Btn.interactable = true;
            }
        }
        /// <summary>
        /// 碰撞检测
        /// </summary>
        /// <param name="collision"></param>
        private void OnTriggerEnter2D(Collider2D collision)
        {
            DSBullte ds = collision.GetComponent<DSBullte>();
            if (ds == null)
            {
                return;
            }
            // Shoot points and empty cells ignore bullets. ROUTE, NAV and DISABLE also do nothing,
            // because only EJECTION and TARGET are handled below.
            if (Type == CTRLTYPE.SHOOTPOINT || Type == CTRLTYPE.NONE)
            {
                return;
            }
            if (Type == CTRLTYPE.EJECTION)
            {
                Ejection(ds);
            }
            else if (Type == CTRLTYPE.TARGET)
            {
                // The bullet is removed before the pass is told this target was reached.
                ds.Die();
                gamePass.ChangeDone(this);
            }
        }
    }
}
