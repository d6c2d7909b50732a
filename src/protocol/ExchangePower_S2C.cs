/*
 * Protobuf message carrying one required bool, isSuccess, in field 1, plus an extension slot for
 * any undeclared fields read from the wire.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ExchangePower_S2C")]
  public partial class ExchangePower_S2C : global::ProtoBuf.IExtensible
  {
    public ExchangePower_S2C() {}
    
    private bool _isSuccess;
    /// <summary>
    /// Because the member is required, a false result is written explicitly instead of being left
    /// out of the body.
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
