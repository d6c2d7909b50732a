/*
 * Protobuf-net contract ShopItemList_C2S carrying one required BaseType itemType under tag 1, plus
 * an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"ShopItemList_C2S")]
    [global::System.Serializable]
    public partial class ShopItemList_C2S : global::ProtoBuf.IExtensible
    {
        public ShopItemList_C2S(){}
        
        private BaseType _itemType;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The BaseType enum is sent as the varint of its integer value; because the field is
        /// required, its zero value is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BaseType itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
