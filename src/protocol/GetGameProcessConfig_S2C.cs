/*
 * Protobuf message holding a repeated list of GameHardLevel entries plus six required scalars:
 * historyMaxScore, historyMaxLv, the string historyMaxLvDesc, gameId, power and the battle type.
 * The list is the only member without a setter, so protobuf-net fills it in place. The scalars are
 * set through their properties as each field number is read.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetGameProcessConfig_S2C")]
  public partial class GetGameProcessConfig_S2C : global::ProtoBuf.IExtensible
  {
    public GetGameProcessConfig_S2C() {}
    
    /// <summary>
    /// Readonly and created empty with the object, so the property is never null. Deserializing
    /// appends items to this existing list, and an empty list writes no bytes for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameHardLevel> _hardLevels = new global::System.Collections.Generic.List<GameHardLevel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"hardLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameHardLevel> hardLevels
    {
      get { return _hardLevels; }
    }
  
    /// <summary>
    /// Required ints here are written even when zero. After reading, a zero score and an absent one
    /// both come back as the int default 0.
    /// </summary>
    private int _historyMaxScore;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"historyMaxScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int historyMaxScore
    {
      get { return _historyMaxScore; }
      set { _historyMaxScore = value; }
    }
    private int _historyMaxLv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"historyMaxLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int historyMaxLv
    {
      get { return _historyMaxLv; }
      set { _historyMaxLv = value; }
    }
    /// <summary>
    /// Has no initializer, so it stays null until it is set or read from the wire.
    /// </summary>
    private string _historyMaxLvDesc;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"historyMaxLvDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string historyMaxLvDesc
    {
      get { return _historyMaxLvDesc; }
      set { _historyMaxLvDesc = value; }
    }
    private int _gameId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameId
    {
      get { return _gameId; }
      set { _gameId = value; }
    }
    /// <summary>
    /// Varint encoded like the other ints, so a negative value would take ten bytes.
    /// </summary>
    private int _power;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }
    private GameBattleType _gameBattleType;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
