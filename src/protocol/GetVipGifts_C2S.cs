/*
 * Protobuf message carrying one required integer lv as field 1, plus an extension slot for
 * undeclared fields met while reading.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetVipGifts_C2S")]
  public partial class GetVipGifts_C2S : global::ProtoBuf.IExtensible
  {
    public GetVipGifts_C2S() {}
    
    private int _lv;
    /// <summary>
    /// Required, so a value of 0 is written rather than omitted. It is encoded as a varint.
    /// </summary>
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
