/*
 * Protobuf message holding a single required integer, shareType, as field 1, with the standard
 * slot for undeclared fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShareSuccess_S2C")]
  public partial class ShareSuccess_S2C : global::ProtoBuf.IExtensible
  {
    public ShareSuccess_S2C() {}
    
    /// <summary>
    /// A plain int rather than an enum, so any integer value passes through serialization
    /// unchanged, and its meaning is left to the code reading it.
    /// </summary>
    private int _shareType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shareType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shareType
    {
      get { return _shareType; }
      set { _shareType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
