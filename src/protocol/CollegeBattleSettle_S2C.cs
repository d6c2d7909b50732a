/*
 * Settlement message for a college battle, holding a list of BattlePlayerResult entries and a list
 * of CommonReward items, plus the game id and a remaining-time integer. During deserialization the
 * two lists are filled in place as repeated fields, while gameId and remainingTime are required
 * and always sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"CollegeBattleSettle_S2C")]
    [Serializable]
    public class CollegeBattleSettle_S2C : global::ProtoBuf.IExtensible 
    {
        public CollegeBattleSettle_S2C() { }

        /// <summary>
        /// Getter-only readonly list, so deserialization appends decoded BattlePlayerResult entries
        /// here; an empty list sends no tag 1 and is read back as an empty list, never null.
        /// </summary>
        private readonly List<BattlePlayerResult> _battlePlayerResult = new List<BattlePlayerResult>();
        [global::ProtoBuf.ProtoMember(1, Name=@"battlePlayerResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BattlePlayerResult> battlePlayerResult
        {
            get { return _battlePlayerResult; }
        }
        private readonly List<CommonReward> _CommonReward = new List<CommonReward>();
        /// <summary>
        /// Tag 2 holds repeated CommonReward items, the same element type used by the other
        /// settlement and info replies.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"CommonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> CommonReward
        {
            get { return _CommonReward; }
        }

        private int _gameId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _remainingTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"remainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainingTime
        {
            get { return _remainingTime; }
            set { _remainingTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
