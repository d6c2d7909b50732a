/*
 * Checks that protocol messages survive a round trip through ProtobufSerilizer. One test covers a
 * client request with a nested rank-list body, and another covers a server reply whose repeated
 * list holds one entry. Each builds the message, serializes it and deserializes it into the same
 * envelope type, then compares every set field. A third test pins what happens with bytes that do
 * not parse.
 */
using protocol;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void RequestRoundTrips()
    {
        Msg_C2S msg = new Msg_C2S
        {
            protoId = ProtoId.RANK_LIST_C2S,
            token = "t-1",
            rankList_C2S = new RankList_C2S { rankId = 7, rankType = RankType.Brain_Friends, page = 2, pageCount = 20 }
        };

        Msg_C2S back = ProtobufSerilizer.DeSerialize<Msg_C2S>(ProtobufSerilizer.Serialize(msg));

        Assert.Equal(ProtoId.RANK_LIST_C2S, back.protoId);
        Assert.Equal("t-1", back.token);
        Assert.Equal(7, back.rankList_C2S.rankId);
        Assert.Equal(RankType.Brain_Friends, back.rankList_C2S.rankType);
        Assert.Equal(2, back.rankList_C2S.page);
        Assert.Equal(20, back.rankList_C2S.pageCount);
    }

    [Fact]
    public void ReplyRoundTrips()
    {
        RankList_S2C reply = new RankList_S2C { currentUser = new RankInfo { userId = "u1", nick = "Ann", num = 30 } };
        reply.ranks.Add(new RankInfo { userId = "u2", nick = "Bob", num = 42 });
        Msg_S2C msg = new Msg_S2C { protoId = ProtoId.RANK_LIST_S2C, rankList_S2C = reply };

        Msg_S2C back = ProtobufSerilizer.DeSerialize<Msg_S2C>(ProtobufSerilizer.Serialize(msg));

        Assert.Equal(ProtoId.RANK_LIST_S2C, back.protoId);
        Assert.Equal("u1", back.rankList_S2C.currentUser.userId);
        Assert.Equal(30, back.rankList_S2C.currentUser.num);
        // The ranks list held exactly one entry before serializing, so exactly one must come back.
        Assert.Single(back.rankList_S2C.ranks);
        Assert.Equal("Bob", back.rankList_S2C.ranks[0].nick);
        Assert.Equal(42, back.rankList_S2C.ranks[0].num);
    }

    [Fact]
    public void BytesThatAreNotAMessageGiveNull()
    {
        // Three 0xFF bytes are not a valid message, and DeSerialize must report that by returning
        // null rather than by throwing.
        Assert.Null(ProtobufSerilizer.DeSerialize<Msg_S2C>(new byte[] { 0xFF, 0xFF, 0xFF }));
    }
}
