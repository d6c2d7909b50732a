/*
 * Protobuf message with one required field, the GameBattleType enum in field 1, along with the
 * usual slot for unknown extension fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameExit_C2S")]
  public partial class GameExit_C2S : global::ProtoBuf.IExtensible
  {
    public GameExit_C2S() {}
    
    private GameBattleType _gameBattleType;
    /// <summary>
    /// The enum travels as its underlying integer in varint form, so the numbers in GameBattleType
    /// must agree on both ends of the connection.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameBattleType gameBattleType
    {
      get { return _gameBattleType; }
      set { _gameBattleType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
