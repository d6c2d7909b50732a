using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主线程调度：其它线程（网络线程）把要在主线程执行的方法放进队列，Update 里依次执行。
/// </summary>
public class Loom : MonoBehaviour
{
    static Loom _instance;
    static readonly List<Action> actions = new List<Action>();

    /// <summary>
    /// 在主线程创建调度物体. A new one (a game started again) starts with an empty queue: the closed
    /// game's actions are dropped.
    /// </summary>
    public static void Initialize()
    {
        if (_instance == null)
        {
            lock (actions)
            {
                actions.Clear();
            }
            GameObject loomObj = new GameObject();
            _instance = loomObj.AddComponent<Loom>();
            loomObj.name = _instance.GetType().ToString();
            DontDestroyOnLoad(loomObj);
        }
    }

    /// <summary>
    /// 放到主线程执行，任何线程都可调用
    /// </summary>
    public static void QueueOnMainThread(Action action)
    {
        lock (actions)
        {
            actions.Add(action);
        }
    }

    void Update()
    {
        Action[] running;
        lock (actions)
        {
            running = actions.ToArray();
            actions.Clear();
        }
        foreach (Action action in running)
        {
            action();
        }
    }
}
