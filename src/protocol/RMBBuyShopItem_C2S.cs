/*
 * Protobuf message with three required integers (shopItemId, payChannel and itemNum) and two
 * optional strings (voucher and itemName). The strings start as empty strings, so reading them
 * gives null only if a caller assigns null.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RMBBuyShopItem_C2S")]
  public partial class RMBBuyShopItem_C2S : global::ProtoBuf.IExtensible
  {
    public RMBBuyShopItem_C2S() {}
    
    private int _shopItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shopItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopItemId
    {
      get { return _shopItemId; }
      set { _shopItemId = value; }
    }
    private int _payChannel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"payChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int payChannel
    {
      get { return _payChannel; }
      set { _payChannel = value; }
    }
    /// <summary>
    /// DefaultValue matches the initializer, so protobuf-net skips field 3 while the string is
    /// still empty. A reader that receives no field 3 keeps the empty string.
    /// </summary>
    private string _voucher = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"voucher", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voucher
    {
      get { return _voucher; }
      set { _voucher = value; }
    }
    /// <summary>
    /// Follows the same optional rule as voucher: an empty itemName is not written, and a missing
    /// field 4 reads back as an empty string.
    /// </summary>
    private string _itemName = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string itemName
    {
      get { return _itemName; }
      set { _itemName = value; }
    }
    /// <summary>
    /// Field 5 is required while fields 3 and 4 are optional. The wire order follows field numbers,
    /// whether or not a field is required.
    /// </summary>
    private int _itemNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemNum
    {
      get { return _itemNum; }
      set { _itemNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
