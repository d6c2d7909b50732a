/*
 * Declares the kinds of user message as a protobuf-net enum, so their wire values 0 to 2 must stay
 * fixed for peers to decode them.
 */
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"UserMessageTypeEnum")]
    public enum UserMessageTypeEnum
    {

        [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN", Value = 0)]
        UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"PK", Value = 1)]
        PK = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"ADDFRIEND", Value = 2)]
        ADDFRIEND = 2
    }
}
