using UnityEngine;
using UnityEngine.Events;
using XLua;

[Hotfix]
public class ResultBase : MonoBehaviour
{
    public bool IsAlive;

    /// <summary>
    /// Revived marks the node as in use with IsAlive true. Die clears the flag so the pool can hand
    /// the node out again.
    /// </summary>
    public virtual void Revived(bool _result, Transform _target, UnityAction ua = null)
    {
        IsAlive = true;
        gameObject.SetActive(true);
    }
    public virtual void Revived(bool _result, Vector3 origPos, Vector3 targetPos, UnityAction ua = null)
    {
        IsAlive = true;
        gameObject.SetActive(true);
    }

    public virtual void Die()
    {
        IsAlive = false;
        gameObject.SetActive(false);
    }
}
