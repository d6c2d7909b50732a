/*
 * Holds one round's settings as a protobuf-net contract with five required ints and one required
 * float. The serializer moves all of them through the properties, and the extension slot keeps any
 * unrecognised tags.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game13RoundConfig")]
  public partial class Game13RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game13RoundConfig() {}
    
    private int _passID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int passID
    {
      get { return _passID; }
      set { _passID = value; }
    }
    private int _numberMin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"numberMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int numberMin
    {
      get { return _numberMin; }
      set { _numberMin = value; }
    }
    /// <summary>
    /// Nothing here checks that numberMax is at least numberMin; both values are stored exactly as
    /// received.
    /// </summary>
    private int _numberMax;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"numberMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int numberMax
    {
      get { return _numberMax; }
      set { _numberMax = value; }
    }
    private int _entityCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"entityCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entityCount
    {
      get { return _entityCount; }
      set { _entityCount = value; }
    }
    /// <summary>
    /// A fixed 4-byte float under key byte 45 (5 shifted left three, wire type 5); no range is
    /// enforced.
    /// </summary>
    private float _markRatio;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"markRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float markRatio
    {
      get { return _markRatio; }
      set { _markRatio = value; }
    }
    /// <summary>
    /// mapConfigId sits at tag 6 in this class, whereas it sits at tag 4 in Game10RoundConfig and
    /// Game7RoundConfig.
    /// </summary>
    private int _mapConfigId;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"mapConfigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapConfigId
    {
      get { return _mapConfigId; }
      set { _mapConfigId = value; }
    }
    /// <summary>
    /// Keeps unknown tags so that a read followed by a write does not drop them.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
