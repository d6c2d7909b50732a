/*
 * Serializable protobuf-net contract for the lottery count reply. It declares no fields of its own
 * and keeps only extension data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Lottery count reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetLotteryCount_S2C")]
    public class GetLotteryCount_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
