/*
 * Protobuf message of five required fields (gameId, the ActionResultEnum action, resultCount,
 * currentRound and the GameBattleType) and two optional integers, game8ItemType and itemId, in
 * fields 6 and 7. The required fields are always written. The optional ones are left out whenever
 * they equal 0, their declared default.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReportOperationAction_C2S")]
  public partial class ReportOperationAction_C2S : global::ProtoBuf.IExtensible
  {
    public ReportOperationAction_C2S() {}
    
    private int _gameId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameId
    {
      get { return _gameId; }
      set { _gameId = value; }
    }
    private ActionResultEnum _action;
    /// <summary>
    /// The enum is sent as its integer in varint form, so ActionResultEnum numbering must agree
    /// with the receiving side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionResultEnum action
    {
      get { return _action; }
      set { _action = value; }
    }
    private int _resultCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"resultCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCount
    {
      get { return _resultCount; }
      set { _resultCount = value; }
    }
    private int _currentRound;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"currentRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentRound
    {
      get { return _currentRound; }
      set { _currentRound = value; }
    }
    private GameBattleType _gameBattleType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameBattleType gameBattleType
    {
      get { return _gameBattleType; }
      set { _gameBattleType = value; }
    }
    private int _game8ItemType;
    /// <summary>
    /// DefaultValue(default(int)) is 0, so protobuf-net omits this field when it is 0, and a reader
    /// that finds no field 6 keeps 0. A real value of 0 therefore cannot be told apart from an
    /// unset one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"game8ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int game8ItemType
    {
      get { return _game8ItemType; }
      set { _game8ItemType = value; }
    }
    private int _itemId;
    /// <summary>
    /// Follows the same rule as field 6: it is omitted on the wire when 0 and read back as 0 when
    /// absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
