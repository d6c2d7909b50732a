/*
 * Holds one round's settings as a protobuf-net contract: five required ints, one required float
 * and one repeated int list. The list property has no setter, so the serializer adds entries to
 * the existing list. Unknown tags are kept in the extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game7RoundConfig")]
  public partial class Game7RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game7RoundConfig() {}
    
    private int _passId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int passId
    {
      get { return _passId; }
      set { _passId = value; }
    }
    /// <summary>
    /// Tag 2 is a fixed 4-byte float here, while Game10RoundConfig uses tag 2 for a varint int.
    /// Bytes written by one class therefore carry a different wire type at that tag than the other
    /// class expects.
    /// </summary>
    private float _observeTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"observeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float observeTime
    {
      get { return _observeTime; }
      set { _observeTime = value; }
    }
    private int _bombNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bombNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bombNum
    {
      get { return _bombNum; }
      set { _bombNum = value; }
    }
    /// <summary>
    /// Tags 4 to 7 have the same numbers and types as in Game10RoundConfig, so those four fields
    /// encode identically in both classes.
    /// </summary>
    private int _mapConfigId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"mapConfigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapConfigId
    {
      get { return _mapConfigId; }
      set { _mapConfigId = value; }
    }
    private int _flipCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"flipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int flipCount
    {
      get { return _flipCount; }
      set { _flipCount = value; }
    }
    /// <summary>
    /// The list is created once and never replaced; each deserialization appends its decoded
    /// entries, each written unpacked with its own key byte 48.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _flipMode = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name = @"flipMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> flipMode
    {
      get { return _flipMode; }
    }
  
    /// <summary>
    /// An int rather than a bool, so any int value in the stream is kept as received.
    /// </summary>
    private int _isRandom;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"isRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isRandom
    {
      get { return _isRandom; }
      set { _isRandom = value; }
    }
    /// <summary>
    /// Preserves unrecognised tags across a read and write.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
