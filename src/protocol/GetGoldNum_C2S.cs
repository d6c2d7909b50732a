/*
 * Serializable protobuf-net contract for the gold count request. It has no fields, so it encodes
 * to zero bytes.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests the gold count.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetGoldNum_C2S")]
    public class GetGoldNum_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
