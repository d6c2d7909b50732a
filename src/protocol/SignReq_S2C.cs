/*
 * Serializable protobuf-net contract for the sign-in reply. It declares no fields and keeps only
 * extension data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Sign-in reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SignReq_S2C")]
    public class SignReq_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
