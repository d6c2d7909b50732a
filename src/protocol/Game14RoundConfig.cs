/*
 * Defines one round's settings for protobuf-net: five required ints followed by two required
 * floats, all exposed as get/set properties. The extension slot preserves unrecognised tags across
 * a round trip.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game14RoundConfig")]
  public partial class Game14RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game14RoundConfig() {}
    
    private int _RoundId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoundId
    {
      get { return _RoundId; }
      set { _RoundId = value; }
    }
    /// <summary>
    /// The four Is members are ints rather than bools, so any int in the stream is kept as is.
    /// Because each member is required, a zero is still written.
    /// </summary>
    private int _IsMove;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"IsMove", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IsMove
    {
      get { return _IsMove; }
      set { _IsMove = value; }
    }
    private int _IsReverse;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"IsReverse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IsReverse
    {
      get { return _IsReverse; }
      set { _IsReverse = value; }
    }
    private int _IsAntiMove;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"IsAntiMove", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IsAntiMove
    {
      get { return _IsAntiMove; }
      set { _IsAntiMove = value; }
    }
    private int _IsAntiReverse;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"IsAntiReverse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IsAntiReverse
    {
      get { return _IsAntiReverse; }
      set { _IsAntiReverse = value; }
    }
    /// <summary>
    /// MoveSpeed is a fixed 4-byte float under key byte 53 (6 shifted left three, wire type 5).
    /// </summary>
    private float _MoveSpeed;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float MoveSpeed
    {
      get { return _MoveSpeed; }
      set { _MoveSpeed = value; }
    }
    /// <summary>
    /// Also a fixed float, so a fractional number of units can be stored without rounding to an
    /// int.
    /// </summary>
    private float _NoInputAutoSwitchTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"NoInputAutoSwitchTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float NoInputAutoSwitchTime
    {
      get { return _NoInputAutoSwitchTime; }
      set { _NoInputAutoSwitchTime = value; }
    }
    /// <summary>
    /// Unrecognised tags are kept here and written back on the next serialization.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
