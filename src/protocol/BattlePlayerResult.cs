/*
 * Per-player battle outcome, used as the element type of
 * CollegeBattleSettle_S2C.battlePlayerResult. A user id, a MatchResult value and a score are
 * always sent, while sort and group are optional.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [ProtoBuf.ProtoContract(Name=@"BattlePlayerResult")]
  [Serializable]
  public class BattlePlayerResult : global::ProtoBuf.IExtensible
  {
    public BattlePlayerResult() { }
    private string _userId;
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private MatchResult _matchResult;
    /// <summary>
    /// The enum is written as a varint of its numeric value, so renumbering MatchResult members
    /// changes what the peer decodes.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"matchResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MatchResult matchResult
    {
      get { return _matchResult; }
      set { _matchResult = value; }
    }
    private int _score;
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _sort;
    /// <summary>
    /// DefaultValue(0) with IsRequired false means a 0 is left off the wire, and a missing tag 4 or
    /// 5 decodes as 0, so 0 cannot be told apart from not set; this rule applies to both sort and
    /// group.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sort
    {
      get { return _sort; }
      set { _sort = value; }
    }
    private int _group;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int group
    {
      get { return _group; }
      set { _group = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
