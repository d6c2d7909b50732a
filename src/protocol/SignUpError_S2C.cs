/*
 * Protobuf-net contract SignUpError_S2C carrying two required enums, GameBattleType under tag 1
 * and MatchStatus under tag 2, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"SignUpError_S2C")]
    [global::System.Serializable]
    public partial class SignUpError_S2C : global::ProtoBuf.IExtensible
    {
        public SignUpError_S2C(){}
        
        private GameBattleType _battleType;
        private MatchStatus _status;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Each enum is sent as the varint of its underlying integer; because the field is
        /// required, the zero value is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameBattleType battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        /// <summary>
        /// A value read from the wire is stored as its integer form without a check, so it may hold
        /// a number that no MatchStatus member names.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MatchStatus status
        {
            get { return _status; }
            set { _status = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
