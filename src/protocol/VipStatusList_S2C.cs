/*
 * Protobuf message with a single repeated field, a list of VipStatus entries under field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VipStatusList_S2C")]
  public partial class VipStatusList_S2C : global::ProtoBuf.IExtensible
  {
    public VipStatusList_S2C() {}
    
    /// <summary>
    /// Readonly and created empty, so the property is never null. Reading appends entries, and an
    /// empty list writes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<VipStatus> _item = new global::System.Collections.Generic.List<VipStatus>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<VipStatus> item
    {
      get { return _item; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
