/*
 * On destruction, hands its GameObject to MessageEventPoolManager.RemoveAllListener.
 */
using UnityEngine;

public class MessageListener : MonoBehaviour
{
    private void OnDestroy()
    {
        MessageEventPoolManager.RemoveAllListener(this.gameObject);
    }
}
