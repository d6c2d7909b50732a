/*
 * Protobuf-net contract GameUseHelp_C2S with two required ints, gameId under tag 1 and
 * currentRound under tag 2, plus an extension slot that keeps unknown tags.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GameUseHelp_C2S")]
    [global::System.Serializable]
    public partial class GameUseHelp_C2S : global::ProtoBuf.IExtensible
    {
        public GameUseHelp_C2S(){}
        
        private int _gameId;
        private int _currentRound;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        /// <summary>
        /// Varint encoded; a currentRound of 0 still goes on the wire because the field is
        /// required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currentRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentRound
        {
            get { return _currentRound; }
            set { _currentRound = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
