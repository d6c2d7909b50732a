/*
 * Wraps one UserInfo object at required tag 1 in a protobuf-net message. The object is serialized
 * as a length-prefixed sub-message whose contents are decided by its own contract.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"GetOtherUserInfo_S2C")]
    public class GetOtherUserInfo_S2C : IExtensible
    {
        private UserInfo _userInfo;
        [ProtoMember(1, IsRequired = true, Name=@"userInfo", DataFormat = DataFormat.Default)]
        public UserInfo userInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
