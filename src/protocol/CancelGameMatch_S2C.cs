/*
 * Server-side message for match cancellation that identifies a user by string id and a battle
 * type; both fields are required and present on every message.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"CancelGameMatch_S2C")]
    [Serializable]
    public class CancelGameMatch_S2C : global::ProtoBuf.IExtensible
    {
        public CancelGameMatch_S2C() { }
        
        private string _userId;
        /// <summary>
        /// Written under tag 1 as a length-prefixed UTF-8 string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private GameBattleType _gameBattleType;
        /// <summary>
        /// Tag 2 uses the same enum layout as in CancelGameMatch_C2S, so both messages carry the
        /// battle type identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
