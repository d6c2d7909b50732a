using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests the sign-in information; sent with no body at login.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SignInfo_C2S")]
    public class SignInfo_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
