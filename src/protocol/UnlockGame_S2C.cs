/*
 * Empty protobuf-net reply. Its whole wire content is whatever unknown fields the extension object
 * collected when it was read.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Game unlock reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UnlockGame_S2C")]
    public class UnlockGame_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
