/*
 * Reports one user's online state alongside a FriendlyType and a FriendlyTabType, as a
 * protobuf-net message. The four fields sit at required tags 1 to 4, so a receiver always gets an
 * explicit isOnline value, false included, rather than an absent field.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"FriendOnlineRemind_S2C")]
    public class FriendOnlineRemind_S2C : IExtensible
    {
        private string _userId;
        [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private bool _isOnline;
        [ProtoMember(2, IsRequired = true, Name=@"isOnline", DataFormat = DataFormat.Default)]
        public bool isOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }
        private FriendlyType _friendlyType;
        [ProtoMember(3, IsRequired = true, Name=@"friendlyType", DataFormat = DataFormat.TwosComplement)]
        public FriendlyType friendlyType
        {
            get { return _friendlyType; }
            set { _friendlyType = value; }
        }
        /// <summary>
        /// Written as the enum's integer value next to friendlyType, so the numbering of both enums
        /// must match the peer's.
        /// </summary>
        private FriendlyTabType _friendlyTabType;
        [ProtoMember(4, IsRequired = true, Name=@"friendlyTabType", DataFormat = DataFormat.TwosComplement)]
        public FriendlyTabType friendlyTabType
        {
            get { return _friendlyTabType; }
            set { _friendlyTabType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
