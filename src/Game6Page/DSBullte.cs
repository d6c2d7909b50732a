/*
 * Moves a bullet in local space along CurDir between Shoot and Die, hiding it on Die.
 */
using UnityEngine;
using XLua;

namespace Game6Page
{
    [Hotfix]
    public class DSBullte : MonoBehaviour
    {
        private float Step;
        private bool IsMove;
        public Vector3 CurDir;
        /// <summary>
        /// Added once per FixedUpdate, so each physics step moves the bullet 20 local units times
        /// CurDir's length.
        /// </summary>
        private float MoveSpeed = 20f;


        private void FixedUpdate()
        {
            if (IsMove)
            {
                AutoMove();
            }
        }

        private void AutoMove()
        {
            transform.localPosition += CurDir * MoveSpeed;
        }

        //gameweapon 发射
        public void Shoot()
        {
            IsMove = true;
        }

        //gameweapon die
        public void Die()
        {
            IsMove = false;
            gameObject.SetActive(false);
        }

        public void SetPosition(Vector3 position)
        {
            transform.localPosition = position;
        }

        public void SetSize(Vector2 _gridSize)
        {
            // The bullet is half a grid cell in each dimension; a 100x80 cell gives 50x40.
            GetComponent<RectTransform>().sizeDelta = new Vector2(_gridSize.x * 0.5f, _gridSize.y * 0.5f);
        }
    }

}
