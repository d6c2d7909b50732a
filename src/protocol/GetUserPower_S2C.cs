/*
 * Protobuf message of three required fields: the integers upLimit and currentPower in fields 1 and
 * 2, and a bool todayIsReceive in field 3. Each is always written, so zero and false appear on the
 * wire explicitly.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserPower_S2C")]
  public partial class GetUserPower_S2C : global::ProtoBuf.IExtensible
  {
    public GetUserPower_S2C() {}
    
    /// <summary>
    /// Uses the same field numbers, names and types for upLimit and currentPower as
    /// GetExchangePowerTimes_S2C, so both messages encode these two values the same way.
    /// </summary>
    private int _upLimit;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"upLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int upLimit
    {
      get { return _upLimit; }
      set { _upLimit = value; }
    }
    private int _currentPower;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currentPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentPower
    {
      get { return _currentPower; }
      set { _currentPower = value; }
    }
    private bool _todayIsReceive;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"todayIsReceive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool todayIsReceive
    {
      get { return _todayIsReceive; }
      set { _todayIsReceive = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
