/*
 * Protobuf message of four required fields: the integer lv in field 1 and three doubles, payCount,
 * progress and remainderPayCount, in fields 2 to 4. All four are written every time.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserVipInfo_S2C")]
  public partial class UserVipInfo_S2C : global::ProtoBuf.IExtensible
  {
    public UserVipInfo_S2C() {}
    
    /// <summary>
    /// Varint encoded, with the same field number and type as lv in GetVipGifts_C2S and
    /// GetVipGiftsSuccess_S2C.
    /// </summary>
    private int _lv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lv
    {
      get { return _lv; }
      set { _lv = value; }
    }
    /// <summary>
    /// Nothing in this class keeps progress consistent with payCount and remainderPayCount, so
    /// whatever relation the three doubles have is set by whoever fills them in.
    /// </summary>
    private double _payCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"payCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double payCount
    {
      get { return _payCount; }
      set { _payCount = value; }
    }
    private double _progress;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double progress
    {
      get { return _progress; }
      set { _progress = value; }
    }
    private double _remainderPayCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"remainderPayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double remainderPayCount
    {
      get { return _remainderPayCount; }
      set { _remainderPayCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
