/*
 * Protobuf-net contract SignUpMatch_C2S carrying one required int, itemId, under tag 1, plus an
 * extension slot that keeps unknown tags.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"SignUpMatch_C2S")]
    [global::System.Serializable]
    public partial class SignUpMatch_C2S : global::ProtoBuf.IExtensible
    {
        public SignUpMatch_C2S(){}
        
        private int _itemId;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required varint, so an itemId of 0 is still written rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
