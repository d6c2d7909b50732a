/*
 * Protobuf message of five fields: the required integers upLimit, currentPower and purchasePower,
 * the required bool isExchange, and an optional nested CommonItem in field 3. Values are matched
 * on the wire by field number, not by name, so changing a number breaks compatibility with peers
 * that use the old one.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetExchangePowerTimes_S2C")]
  public partial class GetExchangePowerTimes_S2C : global::ProtoBuf.IExtensible
  {
    public GetExchangePowerTimes_S2C() {}
    
    /// <summary>
    /// Required ints are always written, even when 0, as plain varints.
    /// </summary>
    private int _upLimit;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"upLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int upLimit
    {
      get { return _upLimit; }
      set { _upLimit = value; }
    }
    private int _currentPower;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currentPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentPower
    {
      get { return _currentPower; }
      set { _currentPower = value; }
    }
    /// <summary>
    /// Optional and null by default. protobuf-net writes nothing for a null reference, so a reader
    /// must check exchangeCostItem for null before using it.
    /// </summary>
    private CommonItem _exchangeCostItem = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exchangeCostItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonItem exchangeCostItem
    {
      get { return _exchangeCostItem; }
      set { _exchangeCostItem = value; }
    }
    private int _purchasePower;
    /// <summary>
    /// The field's place in the declaration order has no effect on the wire, because protobuf-net
    /// writes members in field-number order. Only the number 4 identifies purchasePower.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"purchasePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int purchasePower
    {
      get { return _purchasePower; }
      set { _purchasePower = value; }
    }
    private bool _isExchange;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"isExchange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isExchange
    {
      get { return _isExchange; }
      set { _isExchange = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
