/*
 * Serializable protobuf-net contract for the lottery count request. It has no fields, so only its
 * message type matters.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests the lottery count.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetLotteryCount_C2S")]
    public class GetLotteryCount_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
