using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Heartbeat request; carries nothing but the envelope's id and token.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SystemHeart")]
    public class SystemHeart : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
