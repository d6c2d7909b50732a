/*
 * Serializable protobuf-net contract for the settlement push. It declares no fields and keeps only
 * unknown-field data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Settlement push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Settle_S2C")]
    public class Settle_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
