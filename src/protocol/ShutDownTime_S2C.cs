/*
 * Protobuf message with one required integer, sec, in field 1, plus the slot for undeclared
 * fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShutDownTime_S2C")]
  public partial class ShutDownTime_S2C : global::ProtoBuf.IExtensible
  {
    public ShutDownTime_S2C() {}
    
    /// <summary>
    /// Written even when 0. As a varint, values under 128 fit in one byte, while a negative one
    /// takes ten.
    /// </summary>
    private int _sec;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sec
    {
      get { return _sec; }
      set { _sec = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
