/*
 * Protobuf request body with two required fields: an integer gameId as field 1 and a
 * GameBattleType enum as field 2, both varint encoded.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetGameProcessConfig_C2S")]
  public partial class GetGameProcessConfig_C2S : global::ProtoBuf.IExtensible
  {
    public GetGameProcessConfig_C2S() {}
    
    /// <summary>
    /// Required, so a gameId of 0 is written instead of skipped.
    /// </summary>
    private int _gameId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameId
    {
      get { return _gameId; }
      set { _gameId = value; }
    }
    /// <summary>
    /// Sent as the enum's integer value. Since IsRequired is set, the enum's zero member is written
    /// too, not skipped.
    /// </summary>
    private GameBattleType _gameBattleType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
