/*
 * No fields are declared, so an instance encodes to an empty body, and any fields received anyway
 * are kept by the lazily created extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VipStatusList_C2S")]
  public partial class VipStatusList_C2S : global::ProtoBuf.IExtensible
  {
    public VipStatusList_C2S() {}
    
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
