/*
 * Protobuf message of ten fields: currentGameScore, gameId, the battle type, the userId string,
 * rightCount, comboCount, the double comboCountMultiple, the ActionResultEnum action, and two
 * optional integers, errorLeftTime and roundErrorLeftTime. The action is field 10 here, while
 * ReportOperationAction_C2S puts its action at field 2, so the two messages do not share a layout.
 * Every field except 2 and 3 is required and always written.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReportOperationAction_S2C")]
  public partial class ReportOperationAction_S2C : global::ProtoBuf.IExtensible
  {
    public ReportOperationAction_S2C() {}
    
    private int _currentGameScore;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"currentGameScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentGameScore
    {
      get { return _currentGameScore; }
      set { _currentGameScore = value; }
    }
    private int _errorLeftTime;
    /// <summary>
    /// Optional with a default of 0, so it is skipped on the wire when 0 and read back as 0 when
    /// missing. A zero and an absent value look the same to a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"errorLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int errorLeftTime
    {
      get { return _errorLeftTime; }
      set { _errorLeftTime = value; }
    }
    private int _roundErrorLeftTime;
    /// <summary>
    /// Follows the same optional, default-0 rule as errorLeftTime, under field 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roundErrorLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roundErrorLeftTime
    {
      get { return _roundErrorLeftTime; }
      set { _roundErrorLeftTime = value; }
    }
    private int _gameId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameId
    {
      get { return _gameId; }
      set { _gameId = value; }
    }
    private GameBattleType _gameBattleType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameBattleType gameBattleType
    {
      get { return _gameBattleType; }
      set { _gameBattleType = value; }
    }
    /// <summary>
    /// A required string with no initializer, so it is null until it is set or read.
    /// </summary>
    private string _userId;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private int _rightCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"rightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rightCount
    {
      get { return _rightCount; }
      set { _rightCount = value; }
    }
    private int _comboCount;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"comboCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int comboCount
    {
      get { return _comboCount; }
      set { _comboCount = value; }
    }
    /// <summary>
    /// Held as a double, unlike the integer counts around it, so it can carry a fractional factor
    /// such as 1.5.
    /// </summary>
    private double _comboCountMultiple;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"comboCountMultiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double comboCountMultiple
    {
      get { return _comboCountMultiple; }
      set { _comboCountMultiple = value; }
    }
    /// <summary>
    /// Uses the same enum as the request's action field but is numbered 10 here. Each message's
    /// field numbers are independent of the other's.
    /// </summary>
    private ActionResultEnum _action;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionResultEnum action
    {
      get { return _action; }
      set { _action = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
