/*
 * Qualifying info reply made up of a repeated reward list plus required title ids, an introduce
 * id, battle level, level count, power and a title URL string. Tags run 1, 3, 4, 5, 7, 8, 9, 10,
 * so incoming fields numbered 2 or 6 are not mapped to any property and are kept in the extension
 * object instead.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol {
    [global::ProtoBuf.ProtoContract(Name = @"QualifyingInfo_S2C")]
    [Serializable]
    public class QualifyingInfo_S2C : global::ProtoBuf.IExtensible {
        public QualifyingInfo_S2C() { }

        /// <summary>
        /// Readonly list with no setter: decoded tag-1 CommonReward items are appended into it, and
        /// an empty list writes no tag 1.
        /// </summary>
        private readonly List<CommonReward> _reward = new List<CommonReward>();
        [global::ProtoBuf.ProtoMember(1, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> reward {
            get { return _reward; }
        }
        private int _mainTitleId;
        /// <summary>
        /// Tags 3 to 5 hold three required integer ids, each a varint that is sent even when it is
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"mainTitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mainTitleId {
            get { return _mainTitleId; }
            set { _mainTitleId = value; }
        }
        private int _subTitleId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"subTitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subTitleId {
            get { return _subTitleId; }
            set { _subTitleId = value; }
        }
        private int _introduceId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"introduceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int introduceId {
            get { return _introduceId; }
            set { _introduceId = value; }
        }
        private int _battleLevel;
        /// <summary>
        /// battleLevel and battleLevelNum match the pair in GetBattleLevelInfo_S2C, but they sit
        /// under tags 7 and 8 instead of 1 and 2, so the encoded bytes of the two messages differ
        /// even for equal values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"battleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleLevel {
            get { return _battleLevel; }
            set { _battleLevel = value; }
        }
        private int _battleLevelNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"battleLevelNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleLevelNum {
            get { return _battleLevelNum; }
            set { _battleLevelNum = value; }
        }
        private int _power;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power {
            get { return _power; }
            set { _power = value; }
        }
        private string _titleUrl;
        /// <summary>
        /// Tag 10 is a required length-prefixed UTF-8 string; this class stores the text as
        /// received and does not parse or check it as a URL.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"titleUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string titleUrl {
            get { return _titleUrl; }
            set { _titleUrl = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
