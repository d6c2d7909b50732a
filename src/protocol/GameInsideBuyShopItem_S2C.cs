/*
 * Protobuf-net contract GameInsideBuyShopItem_S2C holding one required bool, isSuccess, plus an
 * extension slot for unknown tags.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GameInsideBuyShopItem_S2C")]
    [global::System.Serializable]
    public partial class GameInsideBuyShopItem_S2C : global::ProtoBuf.IExtensible
    {
        public GameInsideBuyShopItem_S2C(){}
        
        private bool _isSuccess;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so false is written explicitly as varint 0 rather than left out; a reader that
        /// lacks the tag keeps the field's initial false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
