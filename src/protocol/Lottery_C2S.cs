/*
 * Serializable protobuf-net contract for the lottery draw request. It has no fields, so it encodes
 * to zero bytes.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests a lottery draw.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Lottery_C2S")]
    public class Lottery_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
