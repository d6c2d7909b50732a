/*
 * Describes one participant in a match as a protobuf-net message: identity and display data,
 * readiness, a group number and owner flag, and, for robot entries, an optional nested battle
 * outcome. Properties are plain wrappers over private fields, and protobuf-net maps them by tags 1
 * to 12. Required members are always written, while optional ones that carry a DefaultValue are
 * skipped when they equal it.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"MatchUser")]
    public class MatchUser : IExtensible
    {
        private string _userId;
        [ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = DataFormat.Default)]
        public string userId 
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _nickName;
        [ProtoMember(2, IsRequired = true, Name = @"nickName", DataFormat = DataFormat.Default)]
        public string nickName 
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private string _headUrl;
        [ProtoMember(3, IsRequired = true, Name = @"headUrl", DataFormat = DataFormat.Default)]
        public string headUrl 
        {
            get { return _headUrl; }
            set { _headUrl = value; }
        }
        private int _battleLevel;
        [ProtoMember(4, IsRequired = true, Name = @"battleLevel", DataFormat = DataFormat.TwosComplement)]
        public int battleLevel 
        {
            get { return _battleLevel; }
            set { _battleLevel = value; }
        }
        private bool _isReady;
        /// <summary>
        /// The default, false, is not sent; a ready player adds key 0x28 and the byte 0x01.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(5, IsRequired = false, Name = @"isReady", DataFormat = DataFormat.Default)]
        public bool isReady 
        {
            get { return _isReady; }
            set { _isReady = value; }
        }
        private int _group;
        /// <summary>
        /// Group 0 is left off the wire; group 2 would be sent as 0x30 0x02.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(6, IsRequired = false, Name = @"group", DataFormat = DataFormat.TwosComplement)]
        public int group 
        {
            get { return _group; }
            set { _group = value; }
        }
        private bool _houseOwner;
        [DefaultValue(false)]
        [ProtoMember(7, IsRequired = false, Name = @"houseOwner", DataFormat = DataFormat.Default)]
        public bool houseOwner 
        {
            get { return _houseOwner; }
            set { _houseOwner = value; }
        }
        private int _sex;
        [ProtoMember(8, IsRequired = true, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        public int sex 
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private bool _isRobot;
        /// <summary>
        /// Required, so false is still written here, unlike the optional flags above.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name = @"isRobot", DataFormat = DataFormat.Default)]
        public bool isRobot 
        {
            get { return _isRobot; }
            set { _isRobot = value; }
        }
        /// <summary>
        /// Null by default: nothing is written for tag 10 while the field is null, and a missing
        /// tag leaves it null after decoding. When set, the nested RobotDataBattleResult is written
        /// as a length-delimited block.
        /// </summary>
        private RobotDataBattleResult _robotDataBattleResult = null;
        [DefaultValue(null)]
        [ProtoMember(10, IsRequired = false, Name = @"robotDataBattleResult", DataFormat = DataFormat.Default)]
        public RobotDataBattleResult robotDataBattleResult
        {
            get { return _robotDataBattleResult; }
            set { _robotDataBattleResult = value; }
        }
        private int _appellationId;
        /// <summary>
        /// Tags 11 and 12 are required ints and are written even when they are 0.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name = @"appellationId", DataFormat = DataFormat.TwosComplement)]
        public int appellationId
        {
            get { return _appellationId; }
            set { _appellationId = value; }
        }
        private int _appellationLevel;
        [ProtoMember(12, IsRequired = true, Name = @"appellationLevel", DataFormat = DataFormat.TwosComplement)]
        public int appellationLevel
        {
            get { return _appellationLevel; }
            set { _appellationLevel = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Holds any fields whose tags this class does not declare, so they are written out again
        /// on serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
}
