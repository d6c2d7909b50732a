/*
 * Protobuf-net message that pairs a grade's name (tag 1, marked required) with an optional
 * ShopPayMethod (tag 2), which stays null when it is absent from the wire. The extension object
 * keeps any fields this class does not know, so they survive being read and written again. The tag
 * numbers, not the property names, define the wire format.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace protocol
{
    /// <summary>
    /// A grade that unlocks together with the requested one, and its price.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UnlockGameGradeInfo")]
    public class UnlockGameGradeInfo : IExtensible
    {
        private string _name;
        [ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private ShopPayMethod _shopPayMethod = null;
        [ProtoMember(2, IsRequired = false, Name=@"shopPayMethod", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ShopPayMethod shopPayMethod
        {
            get { return _shopPayMethod; }
            set { _shopPayMethod = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
