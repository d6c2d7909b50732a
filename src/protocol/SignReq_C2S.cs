/*
 * Serializable protobuf-net contract for the sign-in request. It has no fields, so it encodes to
 * zero bytes.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests a sign-in.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SignReq_C2S")]
    public class SignReq_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
