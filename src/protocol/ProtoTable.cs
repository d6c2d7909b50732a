/*
 * Holds two message contracts: StartLoadGame_S2C, an empty server message that serializes to no
 * payload, and LoadGameSuccess_C2S, a client message carrying a game id and a GameBattleType. The
 * file has no using directives, so every attribute and type is written with its full namespace.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartLoadGame_S2C")]
  public class StartLoadGame_S2C : global::ProtoBuf.IExtensible
  {
    public StartLoadGame_S2C() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoadGameSuccess_C2S")]
  public class LoadGameSuccess_C2S : global::ProtoBuf.IExtensible
  {
    public LoadGameSuccess_C2S() {}
    
    private int _gameId;
    /// <summary>
    /// Numbering starts at tag 2 here; tags rather than declaration order define the wire layout,
    /// so both peers must agree on 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameId
    {
      get { return _gameId; }
      set { _gameId = value; }
    }
    private GameBattleType _gameBattleType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
