/*
 * Serializable protobuf-net contract for the ranking reward request. It has no fields, so it
 * encodes to zero bytes.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests a ranking reward.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReceiveRankReward_C2S")]
    public class ReceiveRankReward_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
