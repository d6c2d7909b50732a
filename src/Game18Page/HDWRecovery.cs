/*
 * Any collider leaving this trigger that carries an HDWObj has Die called on it; other colliders
 * are ignored.
 */
using UnityEngine;

namespace Game18Page
{
    public class HDWRecovery : MonoBehaviour
    {
        public HDWTrack Track;

        public BoxCollider2D Collider;

        public void LoadAndRest(HDWTrack hDWTrack)
        {
            Track = hDWTrack;
        }

        private void OnTriggerExit2D(Collider2D collision)
        {
            var obj = collision.gameObject.GetComponent<HDWObj>();
            if (obj == null)
            {
                return;
            }
            obj.Die();
        }
    }
}
