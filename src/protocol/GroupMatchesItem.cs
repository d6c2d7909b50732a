/*
 * Describes one group match entry as a protobuf-net message: an id, a user count and status, an
 * entry cost, a list of rewards and a power value. Nested CommonReward messages are encoded as
 * length-delimited submessages inside this one.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GroupMatchesItem")]
    public class GroupMatchesItem : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id 
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _userCount;
        [ProtoMember(2, IsRequired = true, Name = @"userCount", DataFormat = DataFormat.TwosComplement)]
        public int userCount 
        {
            get { return _userCount; }
            set { _userCount = value; }
        }
        private MatchStatus _status;
        [ProtoMember(3, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public MatchStatus status
        {
            get { return _status; }
            set { _status = value; }
        }
        private CommonReward _consumeMoney;
        /// <summary>
        /// Required nested message, which protobuf-net writes as a length-prefixed block under tag
        /// 4.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"consumeMoney", DataFormat = DataFormat.Default)]
        public CommonReward consumeMoney 
        {
            get { return _consumeMoney; }
            set { _consumeMoney = value; }
        }
        /// <summary>
        /// The list is created once and has no setter, so protobuf-net appends each decoded tag 5
        /// entry to it. Each element is sent as its own tag 5 field, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly List<CommonReward> _commonReward = new List<CommonReward>();
        [ProtoMember(5, Name = @"commonReward", DataFormat = DataFormat.Default)]
        public List<CommonReward> commonReward
        {
            get { return _commonReward; }
        }

        private int _power;
        /// <summary>
        /// Required int at tag 6, written even when it is 0.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"power", DataFormat = DataFormat.TwosComplement)]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
