using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests the user's own profile; sent with no body.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetUserInfo_C2S")]
    public class GetUserInfo_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
