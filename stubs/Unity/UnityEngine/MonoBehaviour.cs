// Stand-in for Unity's MonoBehaviour: coroutines and Invoke by name; the life-cycle messages
// (Awake, OnEnable, Start, Update, ...) are found by name and sent by the frame loop (Runtime.cs).
// Plain, written from the game's callers.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        /// <summary>OnEnable was the last of OnEnable/OnDisable sent.</summary>
        internal bool enabledState;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (!m_GameObject.activeInHierarchy || destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine);
        }

        /// <summary>Starts the IEnumerator method of that name on this object.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Runtime.FindMethod(GetType(), methodName, 0);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return StartCoroutine(m.Invoke(this, null) as IEnumerator);
        }

        public void StopCoroutine(Coroutine routine) => Coroutines.Stop(this, routine, null);

        public void StopCoroutine(IEnumerator routine) => Coroutines.Stop(this, null, routine);

        public void StopCoroutine(string methodName) => Coroutines.Stop(this, methodName);

        public void StopAllCoroutines() => Coroutines.StopAll(this);

        public void Invoke(string methodName, float time) => Runtime.AddInvoke(this, methodName, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Runtime.AddInvoke(this, methodName, time, repeatRate);

        public void CancelInvoke() => Runtime.CancelInvoke(this, null);

        public void CancelInvoke(string methodName) => Runtime.CancelInvoke(this, methodName);

        public bool IsInvoking(string methodName) => Runtime.IsInvoking(this, methodName);
    }
}
