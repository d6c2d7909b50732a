/*
 * Represents one message entry tied to a user as a protobuf-net message: user identity and display
 * data, a message kind, and optional game-related numbers and identifiers. Each property wraps a
 * private field, and protobuf-net encodes them by tags 1 to 13. Required members are always
 * written, and optional ones are dropped when they equal their DefaultValue. String fields with an
 * empty default start as string.Empty, so an absent tag decodes to empty rather than null.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"UserMessage")]
    public class UserMessage : IExtensible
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
        private int _appellationId;
        [ProtoMember(5, IsRequired = true, Name = @"appellationId", DataFormat = DataFormat.TwosComplement)]
        public int appellationId 
        {
            get { return _appellationId; }
            set { _appellationId = value; }
        }
        private int _pkGameId;
        /// <summary>
        /// pkGameId and gameGrade are optional, so 0 is not sent. A nonzero id such as 5 becomes
        /// key 0x30 followed by 0x05.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"pkGameId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int pkGameId 
        {
            get { return _pkGameId; }
            set { _pkGameId = value; }
        }
        private int _gameGrade;
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = @"gameGrade", DataFormat = DataFormat.TwosComplement)]
        public int gameGrade
        {
            get { return _gameGrade; }
            set { _gameGrade = value; }
        }
        private UserMessageTypeEnum _userMessageType;
        /// <summary>
        /// Required enum, sent as its underlying integer, so changing UserMessageTypeEnum numbers
        /// changes how messages are read.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"userMessageType", DataFormat = DataFormat.TwosComplement)]
        public UserMessageTypeEnum userMessageType
        {
            get { return _userMessageType; }
            set { _userMessageType = value; }
        }
        private string _age;
        [ProtoMember(9, IsRequired = true, Name = @"age", DataFormat = DataFormat.Default)]
        public string age 
        {
            get { return _age; }
            set { _age = value; }
        }
        private int _appellationLv;
        [ProtoMember(10, IsRequired = true, Name = @"appellationLv", DataFormat = DataFormat.TwosComplement)]
        public int appellationLv 
        {
            get { return _appellationLv; }
            set { _appellationLv = value; }
        }
        private bool _isFriend;
        /// <summary>
        /// Optional flag: only true is written, as key 0x58 followed by 0x01.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"isFriend", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isFriend
        {
            get { return _isFriend; }
            set { _isFriend = value; }
        }
        /// <summary>
        /// Empty is the unsent default. A nonempty id is sent length-prefixed under key 0x62 (tag
        /// 12, wire type 2).
        /// </summary>
        private string _messageId = string.Empty;
        [ProtoMember(12, IsRequired = false, Name = @"messageId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string messageId 
        {
            get { return _messageId; }
            set { _messageId = value; }
        }
        private string _gameDifficult = string.Empty;
        /// <summary>
        /// The difficulty travels as a string under tag 13 (key 0x6A), and an empty value is not
        /// written.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(13, IsRequired = false, Name = @"gameDifficult", DataFormat = DataFormat.Default)]
        public string gameDifficult
        {
            get { return _gameDifficult; }
            set { _gameDifficult = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Stores any tags this class lacks so they round-trip; the store is created only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
