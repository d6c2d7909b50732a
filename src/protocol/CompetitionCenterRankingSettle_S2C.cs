/*
 * Protobuf-net contract CompetitionCenterRankingSettle_S2C that nests two GetBattleLevelInfo_S2C
 * messages, oldInfo and newInfo. It also carries CommonReward and BattlePlayerResult lists and
 * three required int fields. The nested messages are written as length-delimited submessages under
 * tags 1 and 2. The lists are get-only and filled in place on read.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"CompetitionCenterRankingSettle_S2C")]
    [global::System.Serializable]
    public partial class CompetitionCenterRankingSettle_S2C : global::ProtoBuf.IExtensible
    {
        public CompetitionCenterRankingSettle_S2C(){}
        
        /// <summary>
        /// Starts null and stays null unless it is assigned or read from the wire, and the same
        /// holds for the newInfo field below.
        /// </summary>
        private GetBattleLevelInfo_S2C _oldInfo;
        private GetBattleLevelInfo_S2C _newInfo;
        private readonly global::System.Collections.Generic.List<CommonReward> _CommonReward = new global::System.Collections.Generic.List<CommonReward>();
        private int _gameId;
        private readonly global::System.Collections.Generic.List<BattlePlayerResult> _battlePlayerResult = new global::System.Collections.Generic.List<BattlePlayerResult>();
        private int _remainingTime;
        private int _mainTitleId;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// With the default data format, a message-typed member is written as a nested,
        /// length-delimited GetBattleLevelInfo_S2C under its tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"oldInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GetBattleLevelInfo_S2C oldInfo
        {
            get { return _oldInfo; }
            set { _oldInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GetBattleLevelInfo_S2C newInfo
        {
            get { return _newInfo; }
            set { _newInfo = value; }
        }
        /// <summary>
        /// Get-only list; an empty list writes nothing, and each entry read under tag 3 is
        /// appended.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"CommonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> CommonReward
        {
            get { return _CommonReward; }
        }
  
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        /// <summary>
        /// Each BattlePlayerResult is written as its own tag-5 submessage in list order, so three
        /// players produce three tag-5 entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"battlePlayerResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BattlePlayerResult> battlePlayerResult
        {
            get { return _battlePlayerResult; }
        }
  
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"remainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainingTime
        {
            get { return _remainingTime; }
            set { _remainingTime = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mainTitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mainTitleId
        {
            get { return _mainTitleId; }
            set { _mainTitleId = value; }
        }
        /// <summary>
        /// Lazily creates the store for unknown tags when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
