/*
 * Protobuf message whose only content is a required integer lv in field 1, written as a varint,
 * with the standard extension slot alongside.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetVipGiftsSuccess_S2C")]
  public partial class GetVipGiftsSuccess_S2C : global::ProtoBuf.IExtensible
  {
    public GetVipGiftsSuccess_S2C() {}
    
    /// <summary>
    /// Has the same field number and type as lv in GetVipGifts_C2S, so both encode identically on
    /// the wire.
    /// </summary>
    private int _lv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lv
    {
      get { return _lv; }
      set { _lv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
