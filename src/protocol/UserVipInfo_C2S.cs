/*
 * Declares no fields, so a serialized instance has an empty body, and the extension object still
 * keeps any fields that arrive when one is read.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserVipInfo_C2S")]
  public partial class UserVipInfo_C2S : global::ProtoBuf.IExtensible
  {
    public UserVipInfo_C2S() {}
    
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
