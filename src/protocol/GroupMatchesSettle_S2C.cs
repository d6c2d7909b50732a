/*
 * Protobuf-net contract GroupMatchesSettle_S2C that combines BattlePlayerResult and CommonReward
 * lists with gameId, a nested GroupMatchesItem, currentRound, maxRound and remainingTime. The two
 * lists are get-only and appended to on read, and the five other fields are marked required. Tags
 * the class does not declare are kept in the extension object.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GroupMatchesSettle_S2C")]
    [global::System.Serializable]
    public partial class GroupMatchesSettle_S2C : global::ProtoBuf.IExtensible
    {
        public GroupMatchesSettle_S2C(){}
        
        /// <summary>
        /// Created with the instance and never reassigned, so the property can return it without a
        /// null check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattlePlayerResult> _battlePlayerResult = new global::System.Collections.Generic.List<BattlePlayerResult>();
        private readonly global::System.Collections.Generic.List<CommonReward> _CommonReward = new global::System.Collections.Generic.List<CommonReward>();
        private int _gameId;
        /// <summary>
        /// Null until assigned or read; it is encoded as a length-delimited GroupMatchesItem under
        /// tag 4.
        /// </summary>
        private GroupMatchesItem _matchItem;
        private int _currentRound;
        private int _maxRound;
        private int _remainingTime;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Each BattlePlayerResult becomes its own tag-1 submessage; an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"battlePlayerResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BattlePlayerResult> battlePlayerResult
        {
            get { return _battlePlayerResult; }
        }
  
        [global::ProtoBuf.ProtoMember(2, Name=@"CommonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> CommonReward
        {
            get { return _CommonReward; }
        }
  
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"matchItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GroupMatchesItem matchItem
        {
            get { return _matchItem; }
            set { _matchItem = value; }
        }
        /// <summary>
        /// currentRound and maxRound are stored as independent required ints; nothing here keeps
        /// one within the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"currentRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentRound
        {
            get { return _currentRound; }
            set { _currentRound = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"maxRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxRound
        {
            get { return _maxRound; }
            set { _maxRound = value; }
        }
        /// <summary>
        /// Required varint, written even when remainingTime is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"remainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainingTime
        {
            get { return _remainingTime; }
            set { _remainingTime = value; }
        }
        /// <summary>
        /// Lazily creates the unknown-tag store when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
