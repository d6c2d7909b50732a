/*
 * Declares no data fields, so the empty message body is the whole content, and the extension
 * object keeps any unexpected fields that still arrive.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserPower_C2S")]
  public partial class GetUserPower_C2S : global::ProtoBuf.IExtensible
  {
    public GetUserPower_C2S() {}
    
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
