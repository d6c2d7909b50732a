// Stand-in for DOTween's "[DOTween]" object: a behaviour kept across scene loads whose Update advances
// the tweens once a frame on scaled time.
using UnityEngine;

namespace DG.Tweening
{
    internal sealed class TweenDriver : MonoBehaviour
    {
        private static TweenDriver instance;

        /// <summary>Creates the driver object if there is none (or it was destroyed).</summary>
        internal static void Ensure()
        {
            if (instance) return;
            var go = new GameObject("[DOTween]");
            instance = go.AddComponent<TweenDriver>();
            DontDestroyOnLoad(go);
        }

        private void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }
}
