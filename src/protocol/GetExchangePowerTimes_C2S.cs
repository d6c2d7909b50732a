/*
 * Declares no fields, so an instance serializes to an empty body, and any fields that arrive
 * anyway when one is read are kept in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetExchangePowerTimes_C2S")]
  public partial class GetExchangePowerTimes_C2S : global::ProtoBuf.IExtensible
  {
    public GetExchangePowerTimes_C2S() {}
    
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
