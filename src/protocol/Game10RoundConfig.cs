/*
 * Holds one round's settings as a protobuf-net contract. The serializer reads and writes eight
 * numbered members through the public properties: seven int scalars and one repeated int list.
 * Tags that match none of them are kept in a lazily created extension slot, so they survive a read
 * followed by a write.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game10RoundConfig")]
  public partial class Game10RoundConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds the object through this parameterless constructor before filling
    /// members, so every int starts at zero and the list starts empty until the stream supplies
    /// values.
    /// </summary>
    public Game10RoundConfig() {}
    
    private int _passId;
    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it is zero. TwosComplement encodes
    /// it as a plain varint under key byte 8 (field 1 shifted left three, wire type 0), so a value
    /// of 300 takes two bytes and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int passId
    {
      get { return _passId; }
      set { _passId = value; }
    }
    private int _AlternateNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AlternateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AlternateNum
    {
      get { return _AlternateNum; }
      set { _AlternateNum = value; }
    }
    private int _targetCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"targetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetCount
    {
      get { return _targetCount; }
      set { _targetCount = value; }
    }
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
    /// The list is created once and has no setter, so deserialization adds decoded entries to this
    /// same instance; reading into an object that already holds entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _flipMode = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Without IsPacked, each entry gets its own key byte 48 (6 shifted left three) before its
    /// varint, so three entries cost three keys.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name = @"flipMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> flipMode
    {
      get { return _flipMode; }
    }
  
    private int _isRandom;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"isRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isRandom
    {
      get { return _isRandom; }
      set { _isRandom = value; }
    }
    private int _startColor;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"startColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int startColor
    {
      get { return _startColor; }
      set { _startColor = value; }
    }
    /// <summary>
    /// Keeps fields whose tags match none of the members above, so they are written back out; the
    /// attribute hides the slot from debugger views.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member that hands the slot to protobuf-net, which allocates it only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
