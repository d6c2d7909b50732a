/*
 * Serializable protobuf-net contract whose single optional field carries a nested UserInfo
 * message.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace protocol
{
    /// <summary>
    /// The user's own profile.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetUserInfo_S2C")]
    public class GetUserInfo_S2C : IExtensible
    {
        private UserInfo _userInfo = null;
        /// <summary>
        /// This stays null when field 1 is absent, so readers must handle a reply without a
        /// profile. A null value is not encoded.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"userInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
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
