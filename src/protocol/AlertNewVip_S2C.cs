/*
 * Protobuf message carrying two required integers, oldLv in field 1 and newLv in field 2, which
 * protobuf-net reads and writes through the member attributes.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AlertNewVip_S2C")]
  public partial class AlertNewVip_S2C : global::ProtoBuf.IExtensible
  {
    public AlertNewVip_S2C() {}
    
    private int _oldLv;
    /// <summary>
    /// Required, so 0 is still written rather than left out; as a varint, a negative value takes
    /// ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"oldLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int oldLv
    {
      get { return _oldLv; }
      set { _oldLv = value; }
    }
    private int _newLv;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newLv
    {
      get { return _newLv; }
      set { _newLv = value; }
    }
    /// <summary>
    /// Holds fields the contract does not declare; it is created only when GetExtensionObject is
    /// called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
