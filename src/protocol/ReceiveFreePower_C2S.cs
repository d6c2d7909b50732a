/*
 * Protobuf message with a single required bool isContinue in field 1, laid out the same as
 * ExchangePower_C2S, plus an extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReceiveFreePower_C2S")]
  public partial class ReceiveFreePower_C2S : global::ProtoBuf.IExtensible
  {
    public ReceiveFreePower_C2S() {}
    
    private bool _isContinue;
    /// <summary>
    /// Required, so false is written explicitly instead of being left out of the body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isContinue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isContinue
    {
      get { return _isContinue; }
      set { _isContinue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
