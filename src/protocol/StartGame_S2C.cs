/*
 * Server message carrying three required integers, gameTypeId, gameId and gameRecordId, under tags
 * 1 to 3.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"StartGame_S2C")]
    [Serializable]
    public class StartGame_S2C : global::ProtoBuf.IExtensible
    {
        public StartGame_S2C() { }

        private int _gameTypeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameTypeId
        {
            get { return _gameTypeId; }
            set { _gameTypeId = value; }
        }
        private int _gameId;
        /// <summary>
        /// gameId has the same type and encoding as the gameId fields of LoadGameSuccess_C2S and
        /// the settlement replies, so a value can be copied between them directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }

        private int _gameRecordId;
        /// <summary>
        /// Every tag is required, so even a record id of 0 is written; a receiver cannot tell an
        /// unset field from 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"gameRecordId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameRecordId
        {
            get { return _gameRecordId; }
            set { _gameRecordId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
