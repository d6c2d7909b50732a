/*
 * Checks the frame the game's screens and networking run on, driven through Host, which the
 * constructor resets before each test. Host.Click and Host.Find take hierarchy paths, and
 * Host.RunFrame advances one frame; each test runs a frame before it checks that a closed or
 * replaced object is gone. The node and page tests check which objects stay active or are removed
 * as history changes. The listener test checks that an owner-bound listener stops once its owner
 * is destroyed. The socket tests connect SocketClient to a loopback TcpListener and exchange
 * 4-byte big-endian length-prefixed protobuf frames in both directions.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using protocol;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Every test shares the stand-in's one scene (Host, the managers' singletons), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Rules of the UI and network frame the jobs rest on: node and page history, message listeners
/// bound to their owner, and the socket's length-prefixed framing.
/// </summary>
public class FrameTests
{
    public class FrameTestNode : Node
    {
        /// <summary>
        /// Counts calls to Open, so a test can tell a node that was opened again from one that was
        /// only shown again.
        /// </summary>
        public int openCount;

        public override void Open()
        {
            // The base Open runs first, so the node's normal opening still happens and the count
            // only adds to it.
            base.Open();
            openCount++;
        }
    }

    public class FrameTestUpperNode : Node { }

    public class FrameTestFloatNode : Node { }

    public class FrameTestPage : Page { }

    public class FrameTestOtherPage : Page { }

    public FrameTests()
    {
        // xUnit builds a new instance for every test, so each test starts from a freshly reset
        // Host.
        Host.Reset();
    }

    [Fact]
    public void ClosingANodeReopensTheOneBelowUnlessToldNotTo()
    {
        FrameTestNode lower = NodeManager.OpenNode<FrameTestNode>();
        FrameTestUpperNode upper = NodeManager.OpenNode<FrameTestUpperNode>();
        // Opening a second node deactivates the first one instead of removing it, which is what
        // lets it come back later.
        Assert.False(lower.gameObject.activeSelf);
        Assert.True(upper.gameObject.activeSelf);

        // A float node stays out of the history: closing it leaves the nodes as they were.
        NodeManager.OpenFloatNode<FrameTestFloatNode>().Close(true);
        // The float node is looked up only after a frame has run, because the close is checked as
        // completed on a frame.
        Host.RunFrame();
        Assert.Null(NodeManager.GetNode<FrameTestFloatNode>());
        Assert.False(lower.gameObject.activeSelf);

        Host.Click("Canvas/PageManager/FrameTestUpperNode/btnClose");
        Host.RunFrame();
        Assert.Null(NodeManager.GetNode<FrameTestUpperNode>());
        // The node below is shown again as it was, not opened again.
        Assert.True(lower.gameObject.activeSelf);
        // A count still at 1 proves the lower node was reactivated rather than passed through Open
        // a second time.
        Assert.Equal(1, lower.openCount);

        NodeManager.OpenNode<FrameTestUpperNode>();
        // Passing false skips reopening the node below, and the checks after the frame expect that
        // lower node to be gone as well.
        NodeManager.CloseNode<FrameTestUpperNode>(false);
        Host.RunFrame();
        Assert.Null(NodeManager.GetNode<FrameTestUpperNode>());
        Assert.Null(NodeManager.GetNode<FrameTestNode>());
    }

    [Fact]
    public void OpeningAPageClosesTheLastOneWithItsNodesAndOpenLastPageGoesBack()
    {
        FrameTestPage first = PageManager.Instance.OpenPage<FrameTestPage>();
        NodeManager.OpenNode<FrameTestNode>();
        FrameTestFloatNode kept = NodeManager.OpenFloatNode<FrameTestFloatNode>();
        // Only the float node marked here is expected to survive the page change; the plain node
        // opened on the first page is expected removed.
        NodeManager.DontDestroyAtChangePage(kept);

        PageManager.Instance.OpenPage<FrameTestOtherPage>();
        Host.RunFrame();
        // This uses UnityEngine.Object's bool conversion: a destroyed object converts to false
        // even though the C# reference is still held.
        Assert.False(first);
        Assert.IsType<FrameTestOtherPage>(PageManager.Instance.CurrentPage);
        Assert.Null(PageManager.Instance.GetPage<FrameTestPage>());
        Assert.NotNull(Host.Find("Canvas/PageManager/FrameTestOtherPage"));
        Assert.Null(NodeManager.GetNode<FrameTestNode>());
        Assert.Same(kept, NodeManager.GetNode<FrameTestFloatNode>());

        PageManager.Instance.OpenLastPage();
        Host.RunFrame();
        FrameTestPage back = PageManager.Instance.GetPage<FrameTestPage>();
        Assert.NotNull(back);
        // Going back yields a fresh page object, so it is fetched again rather than compared with
        // first.
        Assert.Equal("FrameTestPage", back.name);

        // The history is used up: going back again stays on the page.
        PageManager.Instance.OpenLastPage();
        // No frame is run because nothing is expected to change: with the history used up, the
        // current page stays the same object.
        Assert.Same(back, PageManager.Instance.CurrentPage);
    }

    [Fact]
    public void ListenersGetTheirMessageUntilTheirOwnerIsDestroyed()
    {
        GameObject owner = new GameObject("owner");
        int ownerCalls = 0, globalCalls = 0;
        // The owner-bound overload attaches a MessageListener component to the owner, which the
        // next assertion checks for.
        MessageEventPoolManager.AddMessageListener(owner, ProtoId.LOTTERY_S2C, msg => ownerCalls++);
        MessageEventPoolManager.AddMessageListener(ProtoId.LOTTERY_S2C, msg => globalCalls++);
        Assert.NotNull(owner.GetComponent<MessageListener>());

        MessageEventPoolManager.ExecuteTargetListener(new Msg_S2C { protoId = ProtoId.LOTTERY_S2C });
        // A message with a different id reaches neither listener, so both counts stay at 1.
        MessageEventPoolManager.ExecuteTargetListener(new Msg_S2C { protoId = ProtoId.LOTTERY_LIST_S2C });
        Assert.Equal(1, ownerCalls);
        Assert.Equal(1, globalCalls);

        // After the owner is destroyed and a frame has run, only the global listener still fires,
        // taking its count from 1 to 2.
        Object.Destroy(owner);
        Host.RunFrame();
        MessageEventPoolManager.ExecuteTargetListener(new Msg_S2C { protoId = ProtoId.LOTTERY_S2C });
        Assert.Equal(1, ownerCalls);
        Assert.Equal(2, globalCalls);
    }

    [Fact]
    public void SocketExchangesLengthPrefixedMessages()
    {
        // Port 0 lets the OS pick a free port, which is then read back from LocalEndpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Init connects before AcceptTcpClient runs; the pending connection waits in the
            // listener's backlog until it is accepted.
            Assert.True(SocketClient.Instance.Init("127.0.0.1", port));
            using TcpClient server = listener.AcceptTcpClient();
            NetworkStream stream = server.GetStream();
            // The 5000 ms timeout bounds the blocking reads below, so a frame the client never
            // sends fails the test instead of hanging it.
            stream.ReadTimeout = 5000;

            string received = null;
            MessageEventPoolManager.AddMessageListener(new GameObject("owner"), ProtoId.NOTICE_S2C, msg => received = msg.notice_S2C.content);
            byte[] body = ProtobufSerilizer.Serialize(new Msg_S2C { protoId = ProtoId.NOTICE_S2C, notice_S2C = new Notice_S2C { content = "hello" } });
            // The header is the body length in four big-endian bytes; the top two are written as
            // zero, so this frame form holds only bodies under 65536 bytes. A 300-byte body gives
            // 0, 0, 1, 44.
            stream.Write(new byte[] { 0, 0, (byte)(body.Length >> 8), (byte)body.Length });
            stream.Write(body);
            // Frames are pumped up to 300 times with 10 ms sleeps, about three seconds, until the
            // listener has run and set received.
            for (int i = 0; i < 300 && received == null; i++)
            {
                Host.RunFrame();
                Thread.Sleep(10);
            }
            Assert.Equal("hello", received);

            SocketClient.Instance.AddSendMessageQueue(new Msg_C2S { protoId = ProtoId.GET_USER_INFO_C2S, token = "tk" }, false);
            byte[] head = new byte[4];
            stream.ReadExactly(head);
            // The four header bytes are reassembled most significant first: 0, 0, 1, 44 gives 256
            // + 44 = 300 bytes to read.
            byte[] sentBody = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
            stream.ReadExactly(sentBody);
            Msg_C2S sent = ProtobufSerilizer.DeSerialize<Msg_C2S>(sentBody);
            Assert.Equal(ProtoId.GET_USER_INFO_C2S, sent.protoId);
            Assert.Equal("tk", sent.token);
        }
        finally
        {
            // This sits in finally, so the client's GameObject is destroyed and the listener
            // stopped even when an assertion above fails.
            Object.Destroy(SocketClient.Instance.gameObject);
            Host.RunFrame();
            listener.Stop();
        }
    }

    [Fact]
    public void SocketSaysWhenItCannotConnect()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Stopping the listener right after binding leaves a port with nothing listening on it, so
        // the connect attempt is expected to fail and Init to return false.
        listener.Stop();
        Assert.False(SocketClient.Instance.Init("127.0.0.1", port));
    }
}
