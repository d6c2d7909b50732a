using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;
using XLua;

[Hotfix]
public class SubScore : MonoBehaviour
{
    public bool IsAlive = false;
    public Text Txt;
    public CommonAnimation Anim;

    public void SetProperty(int num, Vector3 origPos, Vector3 _targetPos, float _moveTime, UnityAction ua)
    {
        // For a negative num this gives "--5", because ToString already writes the minus sign.
        Txt.text = num >= 0 ? "+" + num.ToString() : "-" + num.ToString();
        // Replaced on every call, so only the callback from the latest SetProperty runs.
        Anim.pointEndAction = () =>
        {
            ua();
            Die();
        };
        Anim.pointTime = _moveTime;
        Anim.pointList.Clear();
        Anim.pointList.Add(origPos);
        Anim.pointList.Add(_targetPos);
        Active();
        // The score flies in from its start each time, also when a finished one is reused while still active.
        Anim.Play();
    }

    public void Die()
    {
        // Die makes the pop-up free for reuse while leaving it active on screen.
        IsAlive = false;
    }

    public void Active()
    {
        IsAlive = true;
        gameObject.SetActive(true);
    }
}
