/*
 * Serializable protobuf-net contract for one payment option. It holds a required pay id and two
 * required double prices.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// One way to pay: the paying item and its prices.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ShopPayMethod")]
    public class ShopPayMethod : IExtensible
    {
        private int _payId;
        /// <summary>
        /// The pay id is a plain varint, and this class gives its values no meaning.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"payId", DataFormat = DataFormat.TwosComplement)]
        public int payId
        {
            get { return _payId; }
            set { _payId = value; }
        }
        private double _unitPrice;
        /// <summary>
        /// A double always uses the 64-bit fixed wire type, and FixedSize states that explicitly.
        /// Being binary floating point, a price like 0.1 is not held exactly, so compare or sum
        /// prices with rounding.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"unitPrice", DataFormat = DataFormat.FixedSize)]
        public double unitPrice
        {
            get { return _unitPrice; }
            set { _unitPrice = value; }
        }
        private double _discountPrice;
        /// <summary>
        /// This class does not check discountPrice against unitPrice. It is written even when 0,
        /// because the field is required.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"discountPrice", DataFormat = DataFormat.FixedSize)]
        public double discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
