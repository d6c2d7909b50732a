/*
 * Serializable protobuf-net contract for the transaction start request. It has no fields, so it
 * encodes to an empty body.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Starts a transaction.
    /// </summary>
    [Serializable, ProtoContract(Name=@"LaunchTransaction_C2S")]
    public class LaunchTransaction_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
