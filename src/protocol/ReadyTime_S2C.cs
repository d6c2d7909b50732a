/*
 * Server message carrying one required integer, time, written as a varint under tag 1, so a value
 * of 0 is still sent explicitly.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReadyTime_S2C")]
  public class ReadyTime_S2C : global::ProtoBuf.IExtensible
  {
    public ReadyTime_S2C() {}
    
    private int _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Stores tags this class does not map; it is created lazily when the serializer asks with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
