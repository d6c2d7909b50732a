/*
 * Serializable protobuf-net contract for a shop entry. It has a required id, an optional nested
 * CommonItem for what is bought, and a repeated list of ShopPayMethod options that each carry
 * their own prices.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace protocol
{
    /// <summary>
    /// A shop entry: what is bought and the ways to pay for it.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ShopItem")]
    public class ShopItem : IExtensible
    {
        private int _shopItemId;
        /// <summary>
        /// Because this is required, the id is written even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"shopItemId", DataFormat = DataFormat.TwosComplement)]
        public int shopItemId
        {
            get { return _shopItemId; }
            set { _shopItemId = value; }
        }
        private CommonItem _purchaseItem = null;
        /// <summary>
        /// This stays null when field 2 is absent, so readers must handle an entry with no purchase
        /// item. A null value is not encoded.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"purchaseItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CommonItem purchaseItem
        {
            get { return _purchaseItem; }
            set { _purchaseItem = value; }
        }
        private readonly List<ShopPayMethod> _shopPayMethod = new List<ShopPayMethod>();
        /// <summary>
        /// Decoding appends into this readonly list. An empty list means the entry lists no way to
        /// pay, and the order of methods is kept as sent.
        /// </summary>
        [ProtoMember(3, Name=@"shopPayMethod", DataFormat = DataFormat.Default)]
        public List<ShopPayMethod> shopPayMethod
        {
            get { return _shopPayMethod; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
