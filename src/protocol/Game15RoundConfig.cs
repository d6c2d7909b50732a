/*
 * Holds a protobuf-net contract with only one required int member, plus the extension slot that
 * preserves any other tags the stream carries.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game15RoundConfig")]
  public partial class Game15RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game15RoundConfig() {}
    
    private int _passID;
    /// <summary>
    /// Required, so it is written even when zero, as a varint after key byte 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int passID
    {
      get { return _passID; }
      set { _passID = value; }
    }
    /// <summary>
    /// Any tag other than 1 ends up here rather than being discarded.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
