/*
 * Protobuf message wrapping a single repeated field, a list of RankInfoList entries under field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankListWithId_S2C")]
  public partial class RankListWithId_S2C : global::ProtoBuf.IExtensible
  {
    public RankListWithId_S2C() {}
    
    /// <summary>
    /// Readonly and created empty, so callers always get a list. Reading a message appends entries
    /// to it, and an empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankInfoList> _userList = new global::System.Collections.Generic.List<RankInfoList>();
    [global::ProtoBuf.ProtoMember(1, Name=@"userList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankInfoList> userList
    {
      get { return _userList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
