/*
 * Describes one round's settings as a protobuf-net contract of seven numbered members: four
 * required ints, two required floats and two repeated int lists. The serializer fills these
 * through the properties after calling the empty constructor. Unknown tags are kept in the
 * extension slot so they are not lost on a round trip.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game11RoundConfig")]
  public partial class Game11RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game11RoundConfig() {}
    
    private int _passID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int passID
    {
      get { return _passID; }
      set { _passID = value; }
    }
    private int _maxElementCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"maxElementCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxElementCount
    {
      get { return _maxElementCount; }
      set { _maxElementCount = value; }
    }
    private float _refreshSpaceTime;
    /// <summary>
    /// FixedSize on a float writes a 4-byte IEEE 754 value under key byte 29 (3 shifted left three,
    /// wire type 5), so 0.5 and 1000 encode to the same size.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"refreshSpaceTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float refreshSpaceTime
    {
      get { return _refreshSpaceTime; }
      set { _refreshSpaceTime = value; }
    }
    /// <summary>
    /// Unlike refreshSpaceTime, this member is an int, so fractional values cannot be carried.
    /// </summary>
    private int _elementStayTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"elementStayTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int elementStayTime
    {
      get { return _elementStayTime; }
      set { _elementStayTime = value; }
    }
    /// <summary>
    /// Both id lists are readonly and never null; entries keep the order they were read in, and
    /// duplicates are kept because List does not filter them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _rightElementId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name = @"rightElementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rightElementId
    {
      get { return _rightElementId; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _interfereId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name = @"interfereId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> interfereId
    {
      get { return _interfereId; }
    }
  
    /// <summary>
    /// No range check is applied here, so any float, negative or above one included, passes through
    /// serialization as received.
    /// </summary>
    private float _interfereRatio;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"interfereRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float interfereRatio
    {
      get { return _interfereRatio; }
      set { _interfereRatio = value; }
    }
    /// <summary>
    /// Holds unrecognised tags so they are written back out when this object is serialized again.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
