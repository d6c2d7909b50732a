/*
 * Holds a full user profile as a protobuf-net message: identity and display fields, currency
 * balances, levels, and privacy and relation flags. Every property is a plain wrapper around a
 * private field, and protobuf-net maps them by tags 1 to 21, so no tag may be changed or reused.
 * Required members are written on every serialization. Optional members that carry a DefaultValue
 * are skipped when they equal it, and their field initializers make a missing tag decode to that
 * same value.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"UserInfo")]
    public class UserInfo : IExtensible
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
        private int _sex;
        [ProtoMember(4, IsRequired = true, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        public int sex 
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private ulong _gold;
        /// <summary>
        /// ulong balances are encoded as unsigned varints: small amounts take one byte, and
        /// ulong.MaxValue takes ten. Example: gold of 1000 becomes key 0x28 followed by E8 07.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public ulong gold 
        {
            get { return _gold; }
            set { _gold = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue agree on empty, so a profile with no phone sends
        /// nothing for tag 6 and decodes back to an empty string, not null.
        /// </summary>
        private string _phone = string.Empty;
        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"phone", DataFormat = DataFormat.Default)]
        public string phone 
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private int _vipLevel;
        [ProtoMember(7, IsRequired = true, Name = @"vipLevel", DataFormat = DataFormat.TwosComplement)]
        public int vipLevel 
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private string _sign = string.Empty;
        [DefaultValue("")]
        [ProtoMember(8, IsRequired = false, Name = @"sign", DataFormat = DataFormat.Default)]
        public string sign 
        {
            get { return _sign; }
            set { _sign = value; }
        }
        private ulong _diamond;
        /// <summary>
        /// Required like gold, so 0 diamonds is still written as key 0x48 followed by 0x00.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name = @"diamond", DataFormat = DataFormat.TwosComplement)]
        public ulong diamond 
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private double _payValue;
        [ProtoMember(10, IsRequired = true, Name = @"payValue", DataFormat = DataFormat.TwosComplement)]
        public double payValue 
        {
            get { return _payValue; }
            set { _payValue = value; }
        }
        private ulong _badge;
        [DefaultValue(0f)]
        [ProtoMember(11, IsRequired = false, Name = @"badge", DataFormat = DataFormat.TwosComplement)]
        public ulong badge
        {
            get { return _badge; }
            set { _badge = value; }
        }
        private int _battleLevel;
        /// <summary>
        /// Tags 12 to 15 are optional ints. Any that are 0 are left off the wire, and 0 is also
        /// what the receiver reads when they are missing.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(12, IsRequired = false, Name = @"battleLevel", DataFormat = DataFormat.TwosComplement)]
        public int battleLevel 
        {
            get { return _battleLevel; }
            set { _battleLevel = value; }
        }
        private int _battleLevelNum;
        [DefaultValue(0)]
        [ProtoMember(13, IsRequired = false, Name = @"battleLevelNum", DataFormat = DataFormat.TwosComplement)]
        public int battleLevelNum
        {
            get { return _battleLevelNum; }
            set { _battleLevelNum = value; }
        }
        private int _appellationId;
        [DefaultValue(0)]
        [ProtoMember(14, IsRequired = false, Name = @"appellationId", DataFormat = DataFormat.TwosComplement)]
        public int appellationId
        {
            get { return _appellationId; }
            set { _appellationId = value; }
        }
        private int _appellationLevel;
        [DefaultValue(0)]
        [ProtoMember(15, IsRequired = false, Name = @"appellationLevel", DataFormat = DataFormat.TwosComplement)]
        public int appellationLevel
        {
            get { return _appellationLevel; }
            set { _appellationLevel = value; }
        }
        private string _thirdHeadImgUrl = string.Empty;
        /// <summary>
        /// From tag 16 upward, the field key no longer fits in one byte: tag 16 with wire type 2
        /// gives 130, which is sent as 0x82 0x01 before the length.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(16, IsRequired = false, Name = @"thirdHeadImgUrl", DataFormat = DataFormat.Default)]
        public string thirdHeadImgUrl 
        {
            get { return _thirdHeadImgUrl; }
            set { _thirdHeadImgUrl = value; }
        }
        /// <summary>
        /// The field starts at PrivacyType.PUBLIC to match its DefaultValue. Without that
        /// initializer, an absent tag 17 would leave the enum at its zero value, which need not be
        /// PUBLIC.
        /// </summary>
        private PrivacyType _lifeRecordPrivacyType = PrivacyType.PUBLIC;
        [DefaultValue(PrivacyType.PUBLIC)]
        [ProtoMember(17, IsRequired = false, Name = @"lifeRecordPrivacyType", DataFormat = DataFormat.TwosComplement)]
        public PrivacyType lifeRecordPrivacyType
        {
            get { return _lifeRecordPrivacyType; }
            set { _lifeRecordPrivacyType = value; }
        }
        private bool _isFriends;
        [DefaultValue(false)]
        [ProtoMember(18, IsRequired = false, Name = @"isFriends", DataFormat = DataFormat.Default)]
        public bool isFriends
        {
            get { return _isFriends; }
            set { _isFriends = value; }
        }
        private string _age;
        /// <summary>
        /// Unlike the optional fields around it, age is required and is written on every
        /// serialization.
        /// </summary>
        [ProtoMember(19, IsRequired = true, Name = @"age", DataFormat = DataFormat.Default)]
        public string age 
        {
            get { return _age; }
            set { _age = value; }
        }
        private string _city = string.Empty;
        [DefaultValue("")]
        [ProtoMember(20, IsRequired = false, Name = @"city", DataFormat = DataFormat.Default)]
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        private float _appellationProgress;
        /// <summary>
        /// FixedSize stores the float as four little-endian bytes after the two-byte key 0xAD 0x01
        /// (tag 21, wire type 5). A value of 0 is not sent.
        /// </summary>
        [DefaultValue(0f)]
        [ProtoMember(21, IsRequired = false, Name = @"appellationProgress", DataFormat = DataFormat.FixedSize)]
        public float appellationProgress
        {
            get { return _appellationProgress; }
            set { _appellationProgress = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Tags from the peer that this class does not declare are kept here and written back out,
        /// so a profile relayed through this class keeps them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
