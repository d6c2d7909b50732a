/*
 * Runs one TCP connection at a time, with a sending and a receiving background thread per
 * connection. The lock on sendQueue guards the queue, stream and isConnected together. stream also
 * serves as the connection's identity: each thread keeps the stream it started with, and stops or
 * has its failure ignored once the field no longer matches. Messages queued before Init, or left
 * when a connection ends, wait for the next connection.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using protocol;
using UnityEngine;

/// <summary>
/// 与网关服务器的 TCP 长连接。每条消息是 4 字节大端长度加 ProtobufSerilizer 序列化的字节；
/// 发送线程从发送队列取消息写出，接收线程读出 Msg_S2C 交给主线程（Loom）的 MessageProcessor。
/// 连接期间定时发送 SYSTEM_HEART 心跳。
/// </summary>
public class SocketClient : MonoBehaviour
{
    static SocketClient _instance;

    public static SocketClient Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject clientObj = new GameObject();
                _instance = clientObj.AddComponent<SocketClient>();
                clientObj.name = _instance.GetType().ToString();
                DontDestroyOnLoad(clientObj);
            }
            return _instance;
        }
    }

    /// <summary>
    /// 心跳间隔（秒）
    /// </summary>
    const float HeartInterval = 10f;

    TcpClient client;
    NetworkStream stream;
    readonly Queue<Msg_C2S> sendQueue = new Queue<Msg_C2S>();
    volatile bool isConnected;
    float lastHeartTime;

    /// <summary>
    /// 连接网关服务器
    /// </summary>
    /// <returns>是否连接成功</returns>
    public bool Init(string address, int port)
    {
        // Set up before the threads start, so Loom exists when ReceiveLoop queues work.
        Loom.Initialize();
        // Ends any earlier connection first; its sending thread wakes and exits because stream no
        // longer matches.
        CloseSocket();
        try
        {
            TcpClient tcpClient = new TcpClient();
            // Blocks the caller for up to 5 seconds; a connection error surfaces as an exception
            // from Wait and is caught below.
            if (!tcpClient.ConnectAsync(address, port).Wait(5000))
            {
                tcpClient.Close();
                return false;
            }
            client = tcpClient;
        }
        catch (Exception e)
        {
            UIUtils.Log("连接失败: " + e.Message);
            return false;
        }
        NetworkStream connectedStream = client.GetStream();
        lock (sendQueue)
        {
            // 连接前加入的消息带上这次登录的 token 发出
            foreach (Msg_C2S queued in sendQueue)
                queued.token = UserInfoModel.Instance.currentToken;
            stream = connectedStream;
            isConnected = true;
        }
        lastHeartTime = Time.realtimeSinceStartup;
        // Each thread captures connectedStream so it can later tell whether it still belongs to
        // the current connection.
        new Thread(() => SendLoop(connectedStream)) { IsBackground = true }.Start();
        new Thread(() => ReceiveLoop(connectedStream)) { IsBackground = true }.Start();
        return true;
    }

    /// <summary>
    /// 加入发送队列；未连接时（如登录前）消息在队列里等到连接后发出
    /// </summary>
    /// <param name="isPrevent">防止重复发送：同一消息号还在队列里等待时不再加入</param>
    public void AddSendMessageQueue(Msg_C2S msg, bool isPrevent)
    {
        lock (sendQueue)
        {
            if (isPrevent)
            {
                foreach (Msg_C2S queued in sendQueue)
                {
                    // Only messages still waiting are compared; once the sender dequeues one, the
                    // same protoId can be queued again.
                    if (queued.protoId == msg.protoId)
                        return;
                }
            }
            sendQueue.Enqueue(msg);
            if (!isConnected)
                UIUtils.Log("未连接，消息等连接后发送: " + msg.protoId);
            Monitor.Pulse(sendQueue);
        }
    }

    void Update()
    {
        // Uses real time, and Init resets lastHeartTime, so the first heartbeat goes 10 seconds
        // after connecting.
        if (isConnected && Time.realtimeSinceStartup - lastHeartTime >= HeartInterval)
        {
            lastHeartTime = Time.realtimeSinceStartup;
            MessageProcessor.SendMessage(new Msg_C2S() { protoId = ProtoId.SYSTEM_HEART, systemHeart = new SystemHeart() });
        }
    }

    void SendLoop(NetworkStream output)
    {
        try
        {
            while (true)
            {
                Msg_C2S msg;
                lock (sendQueue)
                {
                    while (sendQueue.Count == 0 && output == stream)
                        Monitor.Wait(sendQueue);
                    // Returns without dequeuing, so pending messages stay queued for the next
                    // connection.
                    if (output != stream)
                        return;
                    msg = sendQueue.Dequeue();
                }
                byte[] body = ProtobufSerilizer.Serialize(msg);
                if (body == null)
                    continue;
                byte[] frame = new byte[4 + body.Length];
                // Big-endian length prefix: a 300-byte body gives 00 00 01 2C.
                frame[0] = (byte)(body.Length >> 24);
                frame[1] = (byte)(body.Length >> 16);
                frame[2] = (byte)(body.Length >> 8);
                frame[3] = (byte)body.Length;
                Array.Copy(body, 0, frame, 4, body.Length);
                output.Write(frame, 0, frame.Length);
            }
        }
        catch (Exception e)
        {
            Disconnected(output, e);
        }
    }

    void ReceiveLoop(NetworkStream input)
    {
        try
        {
            byte[] head = new byte[4];
            while (true)
            {
                input.ReadExactly(head, 0, head.Length);
                // The 4-byte head is rebuilt into the body length; any exception while reading
                // ends the loop through Disconnected.
                int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                byte[] body = new byte[length];
                input.ReadExactly(body, 0, length);
                Msg_S2C msg = ProtobufSerilizer.DeSerialize<Msg_S2C>(body);
                // A message that fails to deserialize is dropped, and the rest are handled on the
                // main thread.
                if (msg != null)
                    Loom.QueueOnMainThread(() => MessageProcessor.AnalysisMessage(msg));
            }
        }
        catch (Exception e)
        {
            Disconnected(input, e);
        }
    }

    void Disconnected(NetworkStream closed, Exception e)
    {
        lock (sendQueue)
        {
            // A thread from an earlier connection fails after CloseSocket closes its client; this
            // check keeps it from marking the new connection down.
            if (closed != stream)
                return;
            isConnected = false;
        }
        UIUtils.Log("网络断开: " + e.Message);
    }

    void CloseSocket()
    {
        lock (sendQueue)
        {
            isConnected = false;
            stream = null;
            Monitor.PulseAll(sendQueue);
        }
        if (client != null)
        {
            // Closing the client makes blocked reads and writes fail, and Disconnected then
            // ignores them because stream is already null.
            client.Close();
            client = null;
        }
    }

    /// <summary>
    /// 登出时销毁：还在队列里的消息不再发送
    /// </summary>
    void OnDestroy()
    {
        // Cleared first, so nothing queued carries over into a later connection.
        lock (sendQueue)
            sendQueue.Clear();
        CloseSocket();
    }
}
