/*
 * Carries one round's settings for protobuf-net: an int id, three required strings and three
 * required floats. The tags jump from 5 to 7, so tag 6 does not match any property in this class.
 * Unknown data is kept in the extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game12RoundConfig")]
  public partial class Game12RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game12RoundConfig() {}
    
    private int _RoundId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoundId
    {
      get { return _RoundId; }
      set { _RoundId = value; }
    }
    private string _GenTarget;
    /// <summary>
    /// DataFormat.Default writes this string as UTF-8 with a length prefix under key byte 18 (2
    /// shifted left three, wire type 2); it stays null until the stream or a caller sets it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GenTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GenTarget
    {
      get { return _GenTarget; }
      set { _GenTarget = value; }
    }
    private string _GenInterferon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GenInterferon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GenInterferon
    {
      get { return _GenInterferon; }
      set { _GenInterferon = value; }
    }
    private string _GenEnv;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"GenEnv", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GenEnv
    {
      get { return _GenEnv; }
      set { _GenEnv = value; }
    }
    /// <summary>
    /// CDTime, MoveSpeed and RotateSpeed are all fixed 4-byte floats, so each costs five bytes on
    /// the wire including its key.
    /// </summary>
    private float _CDTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"CDTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float CDTime
    {
      get { return _CDTime; }
      set { _CDTime = value; }
    }
  
    /// <summary>
    /// MoveSpeed is numbered 7 because 6 is unused. A stream carrying tag 6 lands in the extension
    /// slot instead of a property.
    /// </summary>
    private float _MoveSpeed;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float MoveSpeed
    {
      get { return _MoveSpeed; }
      set { _MoveSpeed = value; }
    }
    private float _RotateSpeed;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"RotateSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float RotateSpeed
    {
      get { return _RotateSpeed; }
      set { _RotateSpeed = value; }
    }
    /// <summary>
    /// Stores any tag, such as 6, that has no matching member, so it survives re-serialization.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
