/*
 * Describes one round's settings as a protobuf-net contract with thirteen required members: seven
 * ints, five floats and one string. The serializer fills them through the properties after the
 * empty constructor has left each int and float at zero and the string at null. Tags run from 1 to
 * 13 with no gap, so every key fits in one byte. Unknown tags are kept in the extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game16RoundConfig")]
  public partial class Game16RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game16RoundConfig() {}
    
    private int _RoundId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoundId
    {
      get { return _RoundId; }
      set { _RoundId = value; }
    }
    /// <summary>
    /// A fixed 4-byte float, so the value crosses the wire as received, with no varint rounding.
    /// </summary>
    private float _MoveSpeed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float MoveSpeed
    {
      get { return _MoveSpeed; }
      set { _MoveSpeed = value; }
    }
    /// <summary>
    /// GenMaxTime is tag 3 and GenMinTime is tag 4, so the wire order puts the maximum first.
    /// Nothing in this class ties one value to the other, and a minimum larger than the maximum is
    /// accepted.
    /// </summary>
    private float _GenMaxTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GenMaxTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float GenMaxTime
    {
      get { return _GenMaxTime; }
      set { _GenMaxTime = value; }
    }
    private float _GenMinTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"GenMinTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float GenMinTime
    {
      get { return _GenMinTime; }
      set { _GenMinTime = value; }
    }
    /// <summary>
    /// SpecialGenScore and LerpScore are varint ints. A score of 100 fits in one byte after the
    /// key, while any negative score takes ten.
    /// </summary>
    private int _SpecialGenScore;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SpecialGenScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpecialGenScore
    {
      get { return _SpecialGenScore; }
      set { _SpecialGenScore = value; }
    }
    private int _LerpScore;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"LerpScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LerpScore
    {
      get { return _LerpScore; }
      set { _LerpScore = value; }
    }
    /// <summary>
    /// LerpGenTime and LerpMoveSpeed are fixed floats under keys 61 and 69 (7 and 8 shifted left
    /// three, wire type 5).
    /// </summary>
    private float _LerpGenTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"LerpGenTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float LerpGenTime
    {
      get { return _LerpGenTime; }
      set { _LerpGenTime = value; }
    }
    private float _LerpMoveSpeed;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"LerpMoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float LerpMoveSpeed
    {
      get { return _LerpMoveSpeed; }
      set { _LerpMoveSpeed = value; }
    }
    /// <summary>
    /// Carried as a UTF-8 length-prefixed string with key byte 74 (9 shifted left three, wire type
    /// 2); this class does no parsing of its content.
    /// </summary>
    private string _Operator;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"Operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Operator
    {
      get { return _Operator; }
      set { _Operator = value; }
    }
    /// <summary>
    /// The minimum and maximum for Operator, and for the digit counts below, are independent ints,
    /// and no check here orders them.
    /// </summary>
    private int _OperatorMinNum;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"OperatorMinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OperatorMinNum
    {
      get { return _OperatorMinNum; }
      set { _OperatorMinNum = value; }
    }
    private int _OperatorMaxNum;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"OperatorMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OperatorMaxNum
    {
      get { return _OperatorMaxNum; }
      set { _OperatorMaxNum = value; }
    }
    private int _MinDigitsNum;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"MinDigitsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MinDigitsNum
    {
      get { return _MinDigitsNum; }
      set { _MinDigitsNum = value; }
    }
    /// <summary>
    /// Tag 13 is the highest in this class; its key is 104 (13 shifted left three), still a single
    /// byte because tags up to 15 fit in one.
    /// </summary>
    private int _MaxDigitsNum;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"MaxDigitsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxDigitsNum
    {
      get { return _MaxDigitsNum; }
      set { _MaxDigitsNum = value; }
    }
    /// <summary>
    /// Preserves tags beyond 13, or any other unrecognised tag, across a read and write.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
