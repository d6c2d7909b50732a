/*
 * Reply with two required integers, battleLevel and battleLevelNum, the same pair that
 * QualifyingInfo_S2C carries under tags 7 and 8.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"GetBattleLevelInfo_S2C")]
    [Serializable]
    public class GetBattleLevelInfo_S2C : global::ProtoBuf.IExtensible
    {
        public GetBattleLevelInfo_S2C() { }

        private int _battleLevel;
        /// <summary>
        /// Both tags are always written, so a level of 0 is sent explicitly; as plain varints, a
        /// negative value takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"battleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleLevel
        {
            get { return _battleLevel; }
            set { _battleLevel = value; }
        }
        private int _battleLevelNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"battleLevelNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleLevelNum
        {
            get { return _battleLevelNum; }
            set { _battleLevelNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
