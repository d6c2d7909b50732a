/*
 * Protobuf message of four required fields: the integers currentRound and allRound in fields 1 and
 * 2, currentGameScore in field 3, and the bool gameOver in field 4. Every field is written each
 * time, so zeros and false reach the reader explicitly.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoundOver_S2C")]
  public partial class RoundOver_S2C : global::ProtoBuf.IExtensible
  {
    public RoundOver_S2C() {}
    
    private int _currentRound;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"currentRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentRound
    {
      get { return _currentRound; }
      set { _currentRound = value; }
    }
    /// <summary>
    /// Nothing in this class ties currentRound to allRound, and no check keeps the current round
    /// within the total, so any relation between them is up to the code that sets them.
    /// </summary>
    private int _allRound;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"allRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allRound
    {
      get { return _allRound; }
      set { _allRound = value; }
    }
    private int _currentGameScore;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"currentGameScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentGameScore
    {
      get { return _currentGameScore; }
      set { _currentGameScore = value; }
    }
    private bool _gameOver;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gameOver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool gameOver
    {
      get { return _gameOver; }
      set { _gameOver = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }
  
}
