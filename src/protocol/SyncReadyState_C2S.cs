/*
 * Client message reporting a ready flag for a given GameBattleType.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"SyncReadyState_C2S")]
    [Serializable]
    public class SyncReadyState_C2S : global::ProtoBuf.IExtensible
    {
        public SyncReadyState_C2S() { }
        
        private bool _isReady;
        /// <summary>
        /// Required bool, so a not-ready state is sent as an explicit false rather than by leaving
        /// the field out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isReady", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isReady
        {
            get { return _isReady; }
            set { _isReady = value; }
        }

        private GameBattleType _gameBattleType;
        /// <summary>
        /// The battle type is tag 2 here, but the matching server message puts gameBattleType under
        /// tag 3 after userId, so the two types are not interchangeable on the wire.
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
