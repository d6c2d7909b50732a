/*
 * Holds one round's settings as a protobuf-net contract with two required ints. Any other tag is
 * kept in the extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game9RoundConfig")]
  public partial class Game9RoundConfig : global::ProtoBuf.IExtensible
  {
    public Game9RoundConfig() {}
    
    private int _RoundId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoundId
    {
      get { return _RoundId; }
      set { _RoundId = value; }
    }
    /// <summary>
    /// Written as a varint even when zero because it is required. No bound is applied, so negative
    /// counts pass through.
    /// </summary>
    private int _ColorCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ColorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ColorCount
    {
      get { return _ColorCount; }
      set { _ColorCount = value; }
    }
    /// <summary>
    /// Unknown tags are stored here and written back on the next serialization.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
