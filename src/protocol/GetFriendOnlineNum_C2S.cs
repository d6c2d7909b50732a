/*
 * A protobuf-net message with no declared fields; without extension data it serializes to zero
 * bytes.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"GetFriendOnlineNum_C2S")]
    public class GetFriendOnlineNum_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
