/*
 * Server message pairing a user id with that user's ready flag and the GameBattleType; all three
 * fields are required and sent every time.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"SyncReadyState_S2C")]
    [Serializable]
    public class SyncReadyState_S2C : global::ProtoBuf.IExtensible
    {
        public SyncReadyState_S2C() { }

        private string _userId;
        /// <summary>
        /// Tag 1 is a length-prefixed UTF-8 string that identifies which user the isReady flag
        /// applies to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private bool _isReady;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"isReady", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isReady
        {
            get { return _isReady; }
            set { _isReady = value; }
        }

        private GameBattleType _gameBattleType;
        /// <summary>
        /// The battle type is tag 3 here but tag 2 in SyncReadyState_C2S, so the bytes of one type
        /// do not decode correctly as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameBattleType gameBattleType
        {
            get { return _gameBattleType; }
            set { _gameBattleType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
