using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

namespace Game18Page
{
    /// <summary>
    /// Base for the player and track items. The virtual methods are empty here, so subclasses
    /// supply the behaviour. The pool and the recycle trigger rely on IsAlive.
    /// </summary>
    public class HDWObj : MonoBehaviour
    {
        public Game18Pass BasePass;
        public bool IsAlive;
        public HDWOBJTYPE OBJType;

        public virtual void SetType(HDWOBJTYPE _type)
        {

        }

        public virtual void Die()
        {

        }

        public virtual void Activa(Vector3 _pos)
        {

        }

        public virtual void Hit(UnityAction ua = null)
        {

        }

        public virtual void HitFly(UnityAction ua = null)
        {

        }

        public enum HDWOBJTYPE
        {
            NONE, PLAYER, OBSTACLE, PLUS
        }
    }    
}
