/*
 * Serializable protobuf-net contract for the ranking reward reply. It declares no fields of its
 * own.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Ranking reward reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReceiveRankReward_S2C")]
    public class ReceiveRankReward_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
