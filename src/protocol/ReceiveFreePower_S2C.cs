/*
 * Protobuf message with one required bool isSuccess in field 1, laid out exactly like
 * ExchangePower_S2C, plus the slot for undeclared fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReceiveFreePower_S2C")]
  public partial class ReceiveFreePower_S2C : global::ProtoBuf.IExtensible
  {
    public ReceiveFreePower_S2C() {}
    
    private bool _isSuccess;
    /// <summary>
    /// Always written, so a false outcome is sent as an explicit field rather than as an empty
    /// body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
