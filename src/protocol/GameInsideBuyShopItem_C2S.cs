/*
 * Protobuf-net contract GameInsideBuyShopItem_C2S with shopItemId and payId required and buyNum
 * optional, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GameInsideBuyShopItem_C2S")]
    [global::System.Serializable]
    public partial class GameInsideBuyShopItem_C2S : global::ProtoBuf.IExtensible
    {
        public GameInsideBuyShopItem_C2S(){}
        
        private int _shopItemId;
        private int _buyNum;
        private int _payId;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so shopItemId is written as a varint even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shopItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopItemId
        {
            get { return _shopItemId; }
            set { _shopItemId = value; }
        }
        /// <summary>
        /// Optional with a default of 0. When buyNum is 0, tag 2 is omitted, and a reader that
        /// finds no tag 2 leaves it at 0, so 0 and absent look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buyNum
        {
            get { return _buyNum; }
            set { _buyNum = value; }
        }
        /// <summary>
        /// Tag 3 is required, so a payId of 0 is still sent, unlike buyNum above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"payId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int payId
        {
            get { return _payId; }
            set { _payId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
