/*
 * Describes one round's settings for protobuf-net with nine required members: seven ints and two
 * floats. The serializer reads and writes them through the properties, and unrecognised tags go to
 * the extension slot so they survive a round trip.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game6RoundConfig")]
  public partial class Game6RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game6RoundConfig() {}
    
    private int _RoundId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoundId
    {
      get { return _RoundId; }
      set { _RoundId = value; }
    }
    /// <summary>
    /// Row and Col are varint ints under keys 16 and 24. No bound is applied here, so zero or
    /// negative values deserialize without error.
    /// </summary>
    private int _Row;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Row
    {
      get { return _Row; }
      set { _Row = value; }
    }
    private int _Col;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Col", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Col
    {
      get { return _Col; }
      set { _Col = value; }
    }
    /// <summary>
    /// Width and Height are fixed 4-byte floats, unlike the int grid counts above.
    /// </summary>
    private float _Width;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Width
    {
      get { return _Width; }
      set { _Width = value; }
    }
    private float _Height;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Height
    {
      get { return _Height; }
      set { _Height = value; }
    }
    /// <summary>
    /// JammingEjection, EjectionTimes and ShowEjcTIme are all required ints, so each is written
    /// even when it is zero.
    /// </summary>
    private int _JammingEjection;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"JammingEjection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int JammingEjection
    {
      get { return _JammingEjection; }
      set { _JammingEjection = value; }
    }
    private int _EjectionTimes;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"EjectionTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EjectionTimes
    {
      get { return _EjectionTimes; }
      set { _EjectionTimes = value; }
    }
    private int _ShowEjcTIme;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"ShowEjcTIme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ShowEjcTIme
    {
      get { return _ShowEjcTIme; }
      set { _ShowEjcTIme = value; }
    }
    /// <summary>
    /// RoundScore sits at tag 9, so its key byte is 72 (9 shifted left three, wire type 0).
    /// </summary>
    private int _RoundScore;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"RoundScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoundScore
    {
      get { return _RoundScore; }
      set { _RoundScore = value; }
    }
    /// <summary>
    /// Holds tags with no matching member so they are not dropped on re-serialization.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
