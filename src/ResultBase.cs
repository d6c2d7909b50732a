using UnityEngine;
using UnityEngine.Events;
using XLua;

[Hotfix]
public class ResultBase : MonoBehaviour
{
    public bool IsDie;

    /// <summary>
    /// Revived marks the node as in use with IsDie true. Die clears the flag so the pool can hand
    /// the node out again.
    /// </summary>
    public virtual void Revived(bool _result, Transform _target, UnityAction ua = null)
    {
        IsDie = true;
        gameObject.SetActive(true);
    }
    public virtual void Revived(bool _result, Vector3 origPos, Vector3 targetPos, UnityAction ua = null)
    {
        IsDie = true;
        gameObject.SetActive(true);
    }

    public virtual void Die()
    {
        IsDie = false;
        gameObject.SetActive(false);
    }
}
