/*
 * Keeps server message handlers in lists keyed by message id and calls them when
 * ExecuteTargetListener receives a message. A listener with an owner GameObject is skipped and
 * pruned once that object is destroyed. A listener without an owner stays until RemoveAllListener
 * is called with a null owner, because ReferenceEquals matches null to null.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// 服务器消息的监听池。监听可以是全局的，也可以属于一个物体：属于物体的监听在物体销毁时
/// 由它的 MessageListener 移除，已销毁物体的监听不再调用。
/// </summary>
public static class MessageEventPoolManager
{
    class Listener
    {
        public GameObject owner;
        public Action<Msg_S2C> handler;
    }

    static Dictionary<ProtoId, List<Listener>> listeners = new Dictionary<ProtoId, List<Listener>>();

    /// <summary>
    /// 添加属于 owner 的监听
    /// </summary>
    public static void AddMessageListener(GameObject owner, ProtoId protoId, Action<Msg_S2C> handler)
    {
        if (!owner.GetComponent<MessageListener>())
            owner.AddComponent<MessageListener>();
        Add(protoId, new Listener { owner = owner, handler = handler });
    }

    /// <summary>
    /// 添加全局监听
    /// </summary>
    public static void AddMessageListener(ProtoId protoId, Action<Msg_S2C> handler)
    {
        Add(protoId, new Listener { handler = handler });
    }

    /// <summary>
    /// 把消息交给该消息号的所有监听
    /// </summary>
    public static void ExecuteTargetListener(Msg_S2C msg)
    {
        List<Listener> list;
        if (!listeners.TryGetValue(msg.protoId, out list))
            return;
        // Pruning happens once per dispatch, and the check inside the loop still skips an owner
        // that an earlier handler for this message destroyed.
        list.RemoveAll(IsOwnerDestroyed);
        // 监听里可能增删监听，所以遍历副本
        foreach (Listener listener in list.ToArray())
        {
            if (!IsOwnerDestroyed(listener))
                listener.handler(msg);
        }
    }

    /// <summary>
    /// 移除属于 owner 的所有监听
    /// </summary>
    public static void RemoveAllListener(GameObject owner)
    {
        foreach (List<Listener> list in listeners.Values)
            list.RemoveAll(l => ReferenceEquals(l.owner, owner));
    }

    static void Add(ProtoId protoId, Listener listener)
    {
        List<Listener> list;
        if (!listeners.TryGetValue(protoId, out list))
        {
            list = new List<Listener>();
            listeners.Add(protoId, list);
        }
        // 同一个物体（或全局）的同一个处理只登记一次
        if (!list.Exists(l => ReferenceEquals(l.owner, listener.owner) && l.handler == listener.handler))
            list.Add(listener);
    }

    static bool IsOwnerDestroyed(Listener listener)
    {
        // A global listener's owner is a real null reference and never counts as destroyed; a
        // destroyed GameObject is not a null reference but tests false through Unity's overloaded
        // bool conversion.
        return !ReferenceEquals(listener.owner, null) && !listener.owner;
    }
}
