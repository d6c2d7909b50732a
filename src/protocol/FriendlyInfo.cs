/*
 * Describes one entry in a friend-style list as a protobuf-net message: identity, display data, a
 * relation kind and status flags. Each property just wraps a private field, and protobuf-net
 * serializes by tag number, so tags 1 to 12 must keep their numbers for the peer to decode them.
 * Required members are written every time. Optional members that carry a DefaultValue are skipped
 * when they hold that value.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"FriendlyInfo")]
    public class FriendlyInfo : IExtensible
    {
        private string _userId;
        [ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = DataFormat.Default)]
        public string userId 
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _nick;
        [ProtoMember(2, IsRequired = true, Name = @"nick", DataFormat = DataFormat.Default)]
        public string nick 
        {
            get { return _nick; }
            set { _nick = value; }
        }
        private string _headImgUrl;
        [ProtoMember(3, IsRequired = true, Name = @"headImgUrl", DataFormat = DataFormat.Default)]
        public string headImgUrl 
        {
            get { return _headImgUrl; }
            set { _headImgUrl = value; }
        }
        private FriendlyType _friendlyType;
        /// <summary>
        /// The enum is sent as its underlying integer in varint form, so renumbering FriendlyType
        /// members changes what the peer reads.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"friendlyType", DataFormat = DataFormat.TwosComplement)]
        public FriendlyType friendlyType
        {
            get { return _friendlyType; }
            set { _friendlyType = value; }
        }
        /// <summary>
        /// Age travels as a string rather than a number, so any formatting is left to whoever fills
        /// it in.
        /// </summary>
        private string _age;
        [ProtoMember(5, IsRequired = true, Name = @"age", DataFormat = DataFormat.Default)]
        public string age 
        {
            get { return _age; }
            set { _age = value; }
        }
        private int _appellationId;
        [ProtoMember(6, IsRequired = true, Name = @"appellationId", DataFormat = DataFormat.TwosComplement)]
        public int appellationId 
        {
            get { return _appellationId; }
            set { _appellationId = value; }
        }
        /// <summary>
        /// The string.Empty initializer matches DefaultValue(""), so an empty sign is not sent.
        /// When tag 7 is absent, the field stays empty rather than null.
        /// </summary>
        private string _sign = string.Empty;
        [ProtoMember(7, IsRequired = false, Name = @"sign", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sign 
        {
            get { return _sign; }
            set { _sign = value; }
        }
        /// <summary>
        /// Optional flag: false is skipped on the wire, and true costs two bytes (key 0x40, value
        /// 0x01).
        /// </summary>
        private bool _isOnline;
        [ProtoMember(8, IsRequired = false, Name = @"isOnline", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }
        private int _sex;
        [ProtoMember(9, IsRequired = true, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        public int sex 
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _appellationLv;
        [ProtoMember(10, IsRequired = true, Name = @"appellationLv", DataFormat = DataFormat.TwosComplement)]
        public int appellationLv 
        {
            get { return _appellationLv; }
            set { _appellationLv = value; }
        }
        private bool _isFollow;
        /// <summary>
        /// Same pattern as isOnline, at tag 11: when true, it is sent as key 0x58 followed by 0x01.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"isFollow", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isFollow
        {
            get { return _isFollow; }
            set { _isFollow = value; }
        }
        private string _phone = string.Empty;
        [DefaultValue("")]
        [ProtoMember(12, IsRequired = false, Name = @"phone", DataFormat = DataFormat.Default)]
        public string phone 
        {
            get { return _phone; }
            set { _phone = value; }
        }
        /// <summary>
        /// Keeps any fields whose tags this class does not declare, so they survive a decode and
        /// re-encode. Extensible.GetExtensionObject creates the store only when createIfMissing is
        /// true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
