/*
 * Empty protobuf-net request. It has no fields, so it serializes to nothing beyond any unknown
 * fields held in its extension object.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests a game unlock.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UnlockGame_C2S")]
    public class UnlockGame_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
