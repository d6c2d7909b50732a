/*
 * Protobuf-net contract ShopItemList_S2C that carries a required BaseType itemType, a repeated
 * list of ShopItem entries and an optional double discount, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"ShopItemList_S2C")]
    [global::System.Serializable]
    public partial class ShopItemList_S2C : global::ProtoBuf.IExtensible
    {
        public ShopItemList_S2C(){}
        
        private BaseType _itemType;
        /// <summary>
        /// Readonly and created with the instance; the deserializer appends ShopItem entries to it,
        /// and it is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopItem> _shopItems = new global::System.Collections.Generic.List<ShopItem>();
        private double _discount;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required enum, written as the varint of its integer even at its zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BaseType itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"shopItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShopItem> shopItems
        {
            get { return _shopItems; }
        }
  
        /// <summary>
        /// Optional with a default of 0.0: a discount of exactly 0.0 is not written, and an absent
        /// tag 3 reads back as 0.0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
