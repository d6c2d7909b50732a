/*
 * Settlement reply for a college delegation run, holding a difficulty string, a success flag,
 * reward and ranking lists, the user's own rank entry, and integer game id, scores and remaining
 * time. protobuf-net decodes it by tag number. The reward and rank lists are repeated fields
 * appended into readonly instances, and every other member is required and written on each send,
 * zeros and false included.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"CollegeDelegationSettle_S2C")]
    [Serializable]
    public class CollegeDelegationSettle_S2C : global::ProtoBuf.IExtensible 
    {
        public CollegeDelegationSettle_S2C() { }

        private string _difficulty;
        /// <summary>
        /// Difficulty travels as text rather than as a number, written as a length-prefixed UTF-8
        /// string under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        private bool _isSuccess;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private readonly List<CommonReward> _commonReward = new List<CommonReward>();
        [global::ProtoBuf.ProtoMember(3, Name = @"commonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> commonReward
        {
            get { return _commonReward; }
        }
        private readonly List<DelegateSingleRankInfo> _rankList = new List<DelegateSingleRankInfo>();
        /// <summary>
        /// rankList holds the listed DelegateSingleRankInfo entries, and the user's own entry is
        /// kept separately in userRank under tag 5 rather than as an index into this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DelegateSingleRankInfo> rankList
        {
            get { return _rankList; }
        }

        /// <summary>
        /// The backing field starts as null until it is assigned or filled from the wire.
        /// </summary>
        private DelegateSingleRankInfo _userRank;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"userRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DelegateSingleRankInfo userRank
        {
            get { return _userRank; }
            set { _userRank = value; }
        }
        private int _gameId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _currentScore;
        /// <summary>
        /// currentScore and vipScore are two separate required integers under tags 7 and 8; this
        /// class combines nothing and sends each as its own varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"currentScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentScore
        {
            get { return _currentScore; }
            set { _currentScore = value; }
        }
        private int _vipScore;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"vipScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vipScore
        {
            get { return _vipScore; }
            set { _vipScore = value; }
        }
        private int _remainingTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"remainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
