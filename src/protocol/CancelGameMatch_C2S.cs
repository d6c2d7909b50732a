/*
 * Client request to cancel matchmaking, with an optional game id and a required GameBattleType.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"CancelGameMatch_C2S")]
    [Serializable]
    public class CancelGameMatch_C2S : global::ProtoBuf.IExtensible
    {
        public CancelGameMatch_C2S() { }

        private int _gameId;
        /// <summary>
        /// Optional tag 1 with a default of 0: gameId 7 is written as tag 1 followed by tag 2,
        /// while gameId 0 writes only tag 2, and a missing tag 1 decodes back to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }

        private GameBattleType _gameBattleType;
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
