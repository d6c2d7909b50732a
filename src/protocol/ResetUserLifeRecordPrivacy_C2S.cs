/*
 * Pairs a user id with a PrivacyType value in a protobuf-net message, both required at tags 1 and
 * 2.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"ResetUserLifeRecordPrivacy_C2S")]
    public class ResetUserLifeRecordPrivacy_C2S : IExtensible
    {
        private string _userId;
        [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Written as the enum's integer value, so the numeric PrivacyType members must agree on
        /// both ends; renaming a member does not change the wire.
        /// </summary>
        private PrivacyType _privacyType;
        [ProtoMember(2, IsRequired = true, Name=@"privacyType", DataFormat = DataFormat.TwosComplement)]
        public PrivacyType privacyType
        {
            get { return _privacyType; }
            set { _privacyType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
