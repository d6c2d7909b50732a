/*
 * Pairs a match outcome with a double as a nested protobuf-net message, carried in
 * MatchUser.robotDataBattleResult. Both tags are required and are written every time.
 */
using ProtoBuf;
using System;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"RobotDataBattleResult")]
    public class RobotDataBattleResult : IExtensible
    {
        private MatchResult _matchResult;
        /// <summary>
        /// MatchResult goes on the wire as its integer value, so enum members must keep their
        /// numbers.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"matchResult", DataFormat = DataFormat.TwosComplement)]
        public MatchResult matchResult
        {
            get { return _matchResult; }
            set { _matchResult = value; }
        }
        private double _percent;
        [ProtoMember(2, IsRequired = true, Name = @"percent", DataFormat = DataFormat.TwosComplement)]
        public double percent 
        {
            get { return _percent; }
            set { _percent = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
