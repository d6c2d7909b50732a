/*
 * Serializable protobuf-net contract for the target task push. It has no fields, so it encodes to
 * an empty body.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Target task refresh push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RefreshTargetTask_S2C")]
    public class RefreshTargetTask_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
