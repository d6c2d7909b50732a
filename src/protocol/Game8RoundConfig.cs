/*
 * Carries one round's settings for protobuf-net: four required ints, four required floats and one
 * required string. Tags 4, 5, 9 and 10 do not appear, so a stream that carries them fills the
 * extension slot rather than any property. The serializer works only through the get/set
 * properties.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game8RoundConfig")]
  public partial class Game8RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game8RoundConfig() {}
    
    private int _RoundId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoundId
    {
      get { return _RoundId; }
      set { _RoundId = value; }
    }
    /// <summary>
    /// TrackCnt is a varint int with no bound applied, so a zero or negative count passes through
    /// unchanged.
    /// </summary>
    private int _TrackCnt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TrackCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TrackCnt
    {
      get { return _TrackCnt; }
      set { _TrackCnt = value; }
    }
    /// <summary>
    /// Carried as a UTF-8 length-prefixed string under key byte 26 (3 shifted left three, wire type
    /// 2), not as a number; this class does no conversion.
    /// </summary>
    private string _PlusSpeed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"PlusSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlusSpeed
    {
      get { return _PlusSpeed; }
      set { _PlusSpeed = value; }
    }
    /// <summary>
    /// Tag 6 follows tag 3 directly. AckHight and AckPosY are fixed floats under keys 53 and 61.
    /// </summary>
    private float _AckHight;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"AckHight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float AckHight
    {
      get { return _AckHight; }
      set { _AckHight = value; }
    }
    private float _AckPosY;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"AckPosY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float AckPosY
    {
      get { return _AckPosY; }
      set { _AckPosY = value; }
    }
    private int _AckEffectNum;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"AckEffectNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AckEffectNum
    {
      get { return _AckEffectNum; }
      set { _AckEffectNum = value; }
    }
  
    /// <summary>
    /// TransfTrackScore is tag 11, so its key byte is 88 (11 shifted left three, wire type 0).
    /// </summary>
    private int _TransfTrackScore;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"TransfTrackScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TransfTrackScore
    {
      get { return _TransfTrackScore; }
      set { _TransfTrackScore = value; }
    }
    /// <summary>
    /// FanceScal and BulletScal are fixed floats under keys 101 and 109; no range is enforced here.
    /// </summary>
    private float _FanceScal;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"FanceScal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float FanceScal
    {
      get { return _FanceScal; }
      set { _FanceScal = value; }
    }
    private float _BulletScal;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"BulletScal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float BulletScal
    {
      get { return _BulletScal; }
      set { _BulletScal = value; }
    }
    /// <summary>
    /// Keeps tags 4, 5, 9, 10 or any other unknown tag that a stream may carry, so they are written
    /// back out.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
