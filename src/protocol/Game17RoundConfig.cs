/*
 * Holds one round's settings as a protobuf-net contract of six required ints, passed through
 * get/set properties. Any tag the class does not declare is kept in the extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game17RoundConfig")]
  public partial class Game17RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game17RoundConfig() {}
    
    private int _passID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int passID
    {
      get { return _passID; }
      set { _passID = value; }
    }
    /// <summary>
    /// targetMin and targetMax are stored as received, and no check here keeps targetMin at or
    /// below targetMax.
    /// </summary>
    private int _targetMin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"targetMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetMin
    {
      get { return _targetMin; }
      set { _targetMin = value; }
    }
    private int _targetMax;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"targetMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetMax
    {
      get { return _targetMax; }
      set { _targetMax = value; }
    }
    /// <summary>
    /// formTargetCount and interfereCount are plain varint ints. A count of 5 encodes as one key
    /// byte and one value byte.
    /// </summary>
    private int _formTargetCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"formTargetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int formTargetCount
    {
      get { return _formTargetCount; }
      set { _formTargetCount = value; }
    }
    private int _interfereCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"interfereCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int interfereCount
    {
      get { return _interfereCount; }
      set { _interfereCount = value; }
    }
    /// <summary>
    /// Tag 6 here matches the tag mapConfigId uses in Game13RoundConfig, while Game10RoundConfig
    /// and Game7RoundConfig place it at tag 4.
    /// </summary>
    private int _mapConfigId;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"mapConfigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapConfigId
    {
      get { return _mapConfigId; }
      set { _mapConfigId = value; }
    }
    /// <summary>
    /// Keeps unknown tags so they are written back out when the object is serialized again.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
