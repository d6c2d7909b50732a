// Stand-in for UnityEngine.Events: the UnityAction delegates and UnityEvent / UnityEvent<T0> with
// listeners added in code; a UnityEvent also keeps the calls wired in the Inspector (saved with it).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    /// <summary>A call wired in the Inspector and saved with its event: a method of an object by name, given
    /// boolArgument where it takes a bool (GameObject.SetActive).</summary>
    [Serializable]
    public class PersistentCall
    {
        public GameObject target;
        public string methodName;
        public bool boolArgument;

        internal void Invoke()
        {
            if (!target) return;
            var withBool = target.GetType().GetMethod(methodName, new[] { typeof(bool) });
            if (withBool != null) withBool.Invoke(target, new object[] { boolArgument });
            else target.GetType().GetMethod(methodName, Type.EmptyTypes).Invoke(target, null);
        }
    }

    /// <summary>An event without arguments; the Inspector's calls run first, then the listeners in the order
    /// they were added.</summary>
    [Serializable]
    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        [SerializeField] internal List<PersistentCall> calls = new List<PersistentCall>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void RemoveListener(UnityAction call) { listeners.Remove(call); }

        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke()
        {
            foreach (PersistentCall call in calls) call.Invoke();
            // A listener may add or remove listeners; the call runs over a copy.
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }

    /// <summary>An event with one argument; listeners run in the order they were added.</summary>
    public abstract class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }

        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}
