/*
 * Defines the protobuf-net contract CollegeChallengeSettle_S2C, which has eleven numbered fields:
 * two repeated lists of ScoreRecord and CommonReward entries, and nine scalar fields marked
 * required. Because those nine are required, protobuf-net writes them even when they hold zero or
 * false. The two lists have no setter, so a reader appends into the lists the instance already
 * owns. Bytes under tag numbers the class does not declare are kept in the extension object.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"CollegeChallengeSettle_S2C")]
    [global::System.Serializable]
    public partial class CollegeChallengeSettle_S2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Gives protobuf-net a parameterless constructor for creating instances while reading.
        /// </summary>
        public CollegeChallengeSettle_S2C(){}
        
        private int _score;
        private int _vipScore;
        /// <summary>
        /// Created once with the instance and never replaced, so the property never returns null;
        /// reading into an instance that already holds entries appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ScoreRecord> _scoreRecord = new global::System.Collections.Generic.List<ScoreRecord>();
        private readonly global::System.Collections.Generic.List<CommonReward> _CommonReward = new global::System.Collections.Generic.List<CommonReward>();
        private int _gameId;
        private bool _isSuccess;
        private int _remainingTime;
        private bool _nextEnable;
        private int _currentLevel;
        private float _exceedProgress;
        private bool _isMaxLv;
        /// <summary>
        /// Holds fields read off the wire that match no declared tag, so they can be written back
        /// out; stays null until requested with createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The tag number, not the member order, fixes the wire layout, so changing it breaks peers
        /// using the old number. TwosComplement writes the int as a plain varint, so a negative
        /// score takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"vipScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vipScore
        {
            get { return _vipScore; }
            set { _vipScore = value; }
        }
        /// <summary>
        /// An empty list writes nothing under tag 3, so a reader gets an empty list, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"scoreRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ScoreRecord> scoreRecord
        {
            get { return _scoreRecord; }
        }
  
        [global::ProtoBuf.ProtoMember(4, Name=@"CommonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> CommonReward
        {
            get { return _CommonReward; }
        }
  
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"remainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainingTime
        {
            get { return _remainingTime; }
            set { _remainingTime = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nextEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool nextEnable
        {
            get { return _nextEnable; }
            set { _nextEnable = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"currentLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentLevel
        {
            get { return _currentLevel; }
            set { _currentLevel = value; }
        }
        /// <summary>
        /// FixedSize writes the float as four raw bytes rather than a varint, so 0.5f and 0f both
        /// cost four bytes plus the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"exceedProgress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float exceedProgress
        {
            get { return _exceedProgress; }
            set { _exceedProgress = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"isMaxLv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMaxLv
        {
            get { return _isMaxLv; }
            set { _isMaxLv = value; }
        }
        /// <summary>
        /// Returns the stored extension and creates it only when createIfMissing is true; with
        /// false and nothing stored it returns null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
