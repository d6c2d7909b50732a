/*
 * Declares protobuf-net message contracts: plain data classes whose attributes map each property
 * to a numbered wire field, so a protobuf-net serializer can write and read them. There is no
 * logic beyond getters and setters; the serializer drives every read and write through the public
 * properties. Some messages nest others: RankInfoList carries a repeated list of RankInfo, and
 * Task embeds one CommonReward. Every class implements IExtensible through a private
 * extensionObject, which lets fields with numbers no property claims survive a read-then-write
 * round trip. Required members are always written, while optional members with a DefaultValue are
 * skipped when they hold that default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace protocol
{
  /// <summary>
  /// Holds thirteen required members: an overall int, then six int/double pairs in which each
  /// Progress double carries the same prefix as the int declared just before it. Because every
  /// member is IsRequired, all thirteen are written even when they hold zero. Nothing here links a
  /// Progress value to its int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BrainValue")]
  public class BrainValue : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Backing fields start at zero until the serializer or caller assigns them; no initializers
    /// are needed because every member is required.
    /// </summary>
    private int _brainValue;
    private int _reasoning;
    private double _reasoningProgress;
    private int _computing;
    private double _computingProgress;
    private int _reaction;
    private double _reactionProgress;
    private int _attention;
    private double _attentionProgress;
    private int _memory;
    private double _memoryProgress;
    private int _spaceImagine;
    private double _spaceImagineProgress;
    /// <summary>
    /// Starts null and is created lazily by Extensible.GetExtensionObject only when createIfMissing
    /// is true. It keeps incoming fields whose numbers match no ProtoMember here, so writing the
    /// object back out can reproduce them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// protobuf-net builds an instance with this parameterless constructor and then fills it
    /// through the property setters, so it must remain.
    /// </summary>
    public BrainValue(){}

  /// <summary>
  /// TwosComplement writes the int as a plain varint: 300 takes two bytes (0xAC 0x02), but any
  /// negative value such as -1 always takes ten bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"brainValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int brainValue
  {
    get { return _brainValue; }
    set { _brainValue = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reasoning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int reasoning
  {
    get { return _reasoning; }
    set { _reasoning = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"reasoningProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public double reasoningProgress
  {
    get { return _reasoningProgress; }
    set { _reasoningProgress = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"computing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int computing
  {
    get { return _computing; }
    set { _computing = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"computingProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public double computingProgress
  {
    get { return _computingProgress; }
    set { _computingProgress = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"reaction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int reaction
  {
    get { return _reaction; }
    set { _reaction = value; }
  }
  [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"reactionProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public double reactionProgress
  {
    get { return _reactionProgress; }
    set { _reactionProgress = value; }
  }
  [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"attention", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int attention
  {
    get { return _attention; }
    set { _attention = value; }
  }
  [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"attentionProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public double attentionProgress
  {
    get { return _attentionProgress; }
    set { _attentionProgress = value; }
  }
  [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"memory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int memory
  {
    get { return _memory; }
    set { _memory = value; }
  }
  [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"memoryProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public double memoryProgress
  {
    get { return _memoryProgress; }
    set { _memoryProgress = value; }
  }
  /// <summary>
  /// The field key is (field number &lt;&lt; 3) | wire type, so this varint field starts with the
  /// byte 12&lt;&lt;3|0 = 96. All tags in this class are at most 15, so every key fits in one byte.
  /// </summary>
  [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"spaceImagine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int spaceImagine
  {
    get { return _spaceImagine; }
    set { _spaceImagine = value; }
  }
  [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"spaceImagineProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public double spaceImagineProgress
  {
    get { return _spaceImagineProgress; }
    set { _spaceImagineProgress = value; }
  }
    /// <summary>
    /// Explicit interface implementation, so it is visible only through IExtensible. The field is
    /// passed by ref so the library helper can store a newly created extension object back into
    /// this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps an id with a repeated list of RankInfo entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfoList")]
  public class RankInfoList : global::ProtoBuf.IExtensible
  {
    
    private int _id;
    /// <summary>
    /// The field is readonly and the property has no setter, so deserialization adds items to this
    /// same list instance rather than replacing it. Entries are appended in the order they arrive,
    /// and the list is never null, only empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankInfo> _users = new global::System.Collections.Generic.List<RankInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    public RankInfoList(){}

  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int id
  {
    get { return _id; }
    set { _id = value; }
  }
  /// <summary>
  /// Not marked required: an empty list writes nothing at all. Each RankInfo is written as its own
  /// length-delimited entry under field 2.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, Name=@"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<RankInfo> users
  {
    get { return _users; }
  }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes required members (userId, nick, sort, headImgUrl) with optional ones that carry a
  /// DefaultValue.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
  public class RankInfo : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The required strings have no initializer, so they stay null until a setter or the
    /// deserializer assigns them.
    /// </summary>
    private string _userId;
    private string _nick;
    private int _sort;
    /// <summary>
    /// Each optional int is initialized to the same value its DefaultValue attribute names. The
    /// value 0 is not written, and a message lacking the field leaves the initializer's 0 in place,
    /// so both sides agree.
    /// </summary>
    private int _num = default(int);
    /// <summary>
    /// The "" initializer must match DefaultValue(""). An empty sign is not written, and a reader
    /// that finds no field 5 keeps this "". If the two ever differed, a value equal to the
    /// attribute's default would be dropped on write and would come back as the initializer's
    /// value.
    /// </summary>
    private string _sign = "";
    private string _headImgUrl;
    private string _appellation = "";
    private int _battleLevel = default(int);
    private int _battleLevelNum = default(int);
    private int _appellationId = default(int);
    private int _appellationLevel = default(int);
    private global::ProtoBuf.IExtension extensionObject;
        
    public RankInfo(){}

  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string userId
  {
    get { return _userId; }
    set { _userId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string nick
  {
    get { return _nick; }
    set { _nick = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int sort
  {
    get { return _sort; }
    set { _sort = value; }
  }
  /// <summary>
  /// Optional with default 0: num = 0 produces no bytes, while num = 5 is written as the key byte
  /// 4&lt;&lt;3 = 32 followed by the byte 5.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int num
  {
    get { return _num; }
    set { _num = value; }
  }
  /// <summary>
  /// An empty sign is omitted from the output; any other string, including whitespace, is written.
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string sign
  {
    get { return _sign;}
    set { _sign = value; }
  }
  /// <summary>
  /// Required although it sits between optional members; requiredness is set per member by
  /// IsRequired, not by position in the class.
  /// </summary>
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"headImgUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string headImgUrl
  {
    get { return _headImgUrl; }
    set { _headImgUrl = value; }
  }
  /// <summary>
  /// Same default rule as sign: a value of "" is not sent, and an absent field reads back as "".
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"appellation", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string appellation
  {
    get { return _appellation; }
    set { _appellation = value; }
  }
  /// <summary>
  /// Optional int: 0 is omitted on write and restored from the field initializer on read.
  /// </summary>
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int battleLevel
  {
    get { return _battleLevel; }
    set { _battleLevel = value; }
  }

  /// <summary>
  /// Like battleLevel, 0 is never sent; any nonzero value, negative included, is written as a
  /// varint.
  /// </summary>
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"battleLevelNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int battleLevelNum
  {
    get { return _battleLevelNum; }
    set { _battleLevelNum = value; }
  }

  /// <summary>
  /// Optional with default 0, paired by name with appellation but stored and sent independently of
  /// it.
  /// </summary>
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"appellationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int appellationId
  {
    get { return _appellationId; }
    set { _appellationId = value; }
  }

  /// <summary>
  /// The last member in this class (tag 11): 0 is omitted, and a negative value would cost ten
  /// bytes as a TwosComplement varint.
  /// </summary>
  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"appellationLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int appellationLevel
  {
    get { return _appellationLevel; }
    set { _appellationLevel = value; }
  }
    /// <summary>
    /// Same lazy extension store as in the other messages; it holds any tag above 11, or any
    /// unknown tag, found in incoming RankInfo data.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Eight required members plus an optional gameId. It embeds a CommonReward as a nested message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Task")]
  public class Task : global::ProtoBuf.IExtensible
  {
    
    private int _taskId;
    private int _targetNum;
    private int _currentNum;
    /// <summary>
    /// Holds a nested message object, null until assigned; it is not created by the constructor.
    /// </summary>
    private CommonReward _taskReward;
    private string _taskDescribe;
    private string _taskName;
    /// <summary>
    /// Required bool, so false is written explicitly rather than omitted.
    /// </summary>
    private bool _isReceiveReward;
    private int _taskType;
    /// <summary>
    /// Initialized to default(int) to match its DefaultValue, so an absent field 9 reads back as 0.
    /// </summary>
    private int _gameId = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public Task(){}

  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int taskId
  {
    get { return _taskId; }
    set { _taskId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"targetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int targetNum
  {
    get { return _targetNum; }
    set { _targetNum = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int currentNum
  {
    get { return _currentNum; }
    set { _currentNum = value; }
  }
  /// <summary>
  /// The CommonReward is written as a length-prefixed sub-message under field 4, whose own fields
  /// are numbered from 1 independently of Task's.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"taskReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public CommonReward taskReward
  {
    get { return _taskReward; }
    set { _taskReward = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"taskDescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string taskDescribe
  {
    get { return _taskDescribe; }
    set { _taskDescribe = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"taskName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string taskName
  {
    get { return _taskName; }
    set { _taskName = value; }
  }
  /// <summary>
  /// A bool in the Default format is a one-byte varint, 0 or 1, after the key byte 7&lt;&lt;3 = 56.
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isReceiveReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool isReceiveReward
  {
    get { return _isReceiveReward; }
    set { _isReceiveReward = value; }
  }
  [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"taskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int taskType
  {
    get { return _taskType; }
    set { _taskType = value; }
  }
  /// <summary>
  /// The only optional member of Task: gameId 0 is not written, so a receiver cannot tell 0 from
  /// absent.
  /// </summary>
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int gameId
  {
    get { return _gameId; }
    set { _gameId = value; }
  }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All six ints are required, so a reward always carries every count on the wire, zeros included.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonReward")]
  public class CommonReward : global::ProtoBuf.IExtensible
  {
    
    private int _itemId;
    private int _num;
    private int _itemType;
    private int _vipNum;
    private int _appellationNum;
    private int _scoreNum;
    private global::ProtoBuf.IExtension extensionObject;

    public CommonReward(){}

  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int itemId
  {
    get { return _itemId; }
    set { _itemId = value; }
  }
  /// <summary>
  /// Shares its name with RankInfo.num but belongs to a different message. Here it is required, so
  /// 0 is still written.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int num
  {
    get { return _num; }
    set { _num = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int itemType
  {
    get { return _itemType; }
    set { _itemType = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"vipNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int vipNum
  {
    get { return _vipNum; }
    set { _vipNum = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"appellationNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int appellationNum
  {
    get { return _appellationNum; }
    set { _appellationNum = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"scoreNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int scoreNum
  {
    get { return _scoreNum; }
    set { _scoreNum = value; }
  }
    /// <summary>
    /// Unknown fields inside an embedded CommonReward are kept in this instance's own extension
    /// store, separately from the enclosing Task's store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// userId is optional with an empty-string default, while score and goldNum are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SettleInfo")]
  public class SettleInfo : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Starts as "" so a message without field 1 yields an empty id, not null.
    /// </summary>
    private string _userId = "";
    private int _score;
    private int _goldNum;
    private global::ProtoBuf.IExtension extensionObject;

    public SettleInfo(){}
        
  /// <summary>
  /// An empty userId produces no bytes; the reader then falls back to the "" initializer.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string userId
  {
    get { return _userId;}
    set { _userId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int score
  {
    get { return _score; }
    set { _score = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int goldNum
  {
    get { return _goldNum; }
    set { _goldNum = value; }
  }
    /// <summary>
    /// Lazily created extension store, as in the other messages; it keeps any unknown fields read
    /// with a SettleInfo.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no members, so every field in an incoming AchievementInfo goes only into the
  /// extension object and is reachable only through the IExtensible/Extensible APIs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchievementInfo")]
  public class AchievementInfo : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;

    public AchievementInfo() { }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All eight members are required; seven are ints or a bool, and difficulty is a string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameInfo")]
  public class GameInfo : global::ProtoBuf.IExtensible
  {
    
    private int _gameId;
    private int _gameRecord;
    private int _gameTypeId;
    private int _gameLevel;
    /// <summary>
    /// Written as varint 0 or 1 even when false, because it is required.
    /// </summary>
    private bool _unlock;
    private int _powerBattle;
    private int _powerSingle;
    /// <summary>
    /// Required string with no initializer, so it stays null until it is set or read.
    /// </summary>
    private string _difficulty;
    private global::ProtoBuf.IExtension extensionObject;

    public GameInfo(){}

  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int gameId
  {
    get { return _gameId; }
    set { _gameId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameRecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int gameRecord
  {
    get { return _gameRecord; }
    set { _gameRecord = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gameTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int gameTypeId
  {
    get { return _gameTypeId; }
    set { _gameTypeId = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gameLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int gameLevel
  {
    get { return _gameLevel; }
    set { _gameLevel = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool unlock
  {
    get { return _unlock; }
    set { _unlock = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"powerBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int powerBattle
  {
    get { return _powerBattle; }
    set { _powerBattle = value; }
  }
  [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"powerSingle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int powerSingle
  {
    get { return _powerSingle; }
    set { _powerSingle = value; }
  }
  [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string difficulty
  {
    get { return _difficulty; }
    set { _difficulty = value; }
  }
    /// <summary>
    /// Any incoming tag above 8 lands in this lazily created extension store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no members, like AchievementInfo; its payload lives only in the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Game1RoundConfig")]
  public class Game1RoundConfig : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;

    public Game1RoundConfig() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tag numbers do not follow declaration order: the lists use tags 8 and 9 but are declared
  /// before tags 6 and 7. On the wire the tag, not the property's position, identifies each field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Game2RoundConfig")]
  public class Game2RoundConfig : global::ProtoBuf.IExtensible
  {
    
    private int _passId;
    private int _colorCount;
    private int _spriteCount;
    private int _elementTypeCount;
    private int _elementCount;
    /// <summary>
    /// Both lists are readonly and created here, so deserialization appends into them and they are
    /// empty, never null, when no elements arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _elementGroupIndex = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<int> _colorGroupIndex = new global::System.Collections.Generic.List<int>();
    private int _clockwiseCount;
    private int _anticlockwise;
    private global::ProtoBuf.IExtension extensionObject;

    public Game2RoundConfig(){}
    
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"passId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int passId
  {
    get { return _passId; }
    set { _passId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"colorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int colorCount
  {
    get { return _colorCount; }
    set { _colorCount = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"spriteCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int spriteCount
  {
    get { return _spriteCount; }
    set { _spriteCount = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"elementTypeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int elementTypeCount
  {
    get { return _elementTypeCount; }
    set { _elementTypeCount = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"elementCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int elementCount
  {
    get { return _elementCount; }
    set { _elementCount = value; }
  }
  /// <summary>
  /// A repeated int with no IsPacked setting is written one element at a time, each with its own
  /// key. For example, [3, 4] becomes the bytes 64, 3, 64, 4, since 8&lt;&lt;3|0 = 64.
  /// </summary>
  [global::ProtoBuf.ProtoMember(8, Name=@"elementGroupIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> elementGroupIndex
  {
    get { return _elementGroupIndex; }
  }
  
  /// <summary>
  /// Same encoding as elementGroupIndex, with key byte 9&lt;&lt;3 = 72 before each element. An
  /// empty list writes nothing.
  /// </summary>
  [global::ProtoBuf.ProtoMember(9, Name=@"colorGroupIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> colorGroupIndex
  {
    get { return _colorGroupIndex; }
  }
  
  /// <summary>
  /// Required int under tag 6, even though it is declared after the tag 8 and 9 lists.
  /// </summary>
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"clockwiseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int clockwiseCount
  {
    get { return _clockwiseCount; }
    set { _clockwiseCount = value; }
  }
  [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"anticlockwise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int anticlockwise
  {
    get { return _anticlockwise; }
    set { _anticlockwise = value; }
  }
    /// <summary>
    /// Lazily created store for fields with numbers no member here uses, kept so the message can be
    /// written back out with them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mixes ints, one repeated int list and one fixed-size float.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Game3RoundConfig")]
  public class Game3RoundConfig : global::ProtoBuf.IExtensible
  {
    
    private int _passId;
    /// <summary>
    /// Readonly list filled by appending on read; it keeps however many values arrive, and nothing
    /// here limits the count.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _exchangeTimeRange = new global::System.Collections.Generic.List<int>();
    private int _exchangeReductionTime;
    private int _elementShapeCount;
    private int _elementColorCount;
    private int _elementCount;
    /// <summary>
    /// The only float member; it uses the FixedSize format, unlike the varint ints.
    /// </summary>
    private float _colorProbability;
    private int _helpAutoDisposeCount;
    private global::ProtoBuf.IExtension extensionObject;

    public Game3RoundConfig(){}

  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"passId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int passId
  {
    get { return _passId; }
    set { _passId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, Name=@"exchangeTimeRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> exchangeTimeRange
  {
    get { return _exchangeTimeRange; }
  }
  
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exchangeReductionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int exchangeReductionTime
  {
    get { return _exchangeReductionTime; }
    set { _exchangeReductionTime = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"elementShapeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int elementShapeCount
  {
    get { return _elementShapeCount; }
    set { _elementShapeCount = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"elementColorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int elementColorCount
  {
    get { return _elementColorCount; }
    set { _elementColorCount = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"elementCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int elementCount
  {
    get { return _elementCount; }
    set { _elementCount = value; }
  }
  /// <summary>
  /// FixedSize always writes a float as four little-endian bytes after the key byte 7&lt;&lt;3|5 =
  /// 61, regardless of its value.
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"colorProbability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public float colorProbability
  {
    get { return _colorProbability; }
    set { _colorProbability = value; }
  }
  [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"helpAutoDisposeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int helpAutoDisposeCount
  {
    get { return _helpAutoDisposeCount; }
    set { _helpAutoDisposeCount = value; }
  }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Property names are PascalCase, unlike the other messages, and each attribute's Name repeats
  /// them exactly.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Game4RoundConfig")]
  public class Game4RoundConfig : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The three strings have no initializer and stay null until set.
    /// </summary>
    private int _RoundId;
    private string _CheckerName;
    private string _AnswerPicName;
    private string _AnswerName;
    private global::ProtoBuf.IExtension extensionObject;

    public Game4RoundConfig(){}
        
  /// <summary>
  /// Required int, written as a varint after the key byte 1&lt;&lt;3 = 8.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int RoundId
  {
    get { return _RoundId; }
    set { _RoundId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CheckerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string CheckerName
  {
    get { return _CheckerName; }
    set { _CheckerName = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AnswerPicName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string AnswerPicName
  {
    get { return _AnswerPicName; }
    set { _AnswerPicName = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AnswerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string AnswerName
  {
    get { return _AnswerName; }
    set { _AnswerName = value; }
  }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tag order differs from declaration order here too: flipMode (tag 6) is declared before
  /// flipCount (tag 5).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Game5RoundConfig")]
  public class Game5RoundConfig : global::ProtoBuf.IExtensible
  {
    
    private int _passId;
    /// <summary>
    /// Stored as float and sent as four fixed bytes, like colorProbability.
    /// </summary>
    private float _observeTime;
    private int _targetCount;
    private int _mapConfigId;
    /// <summary>
    /// Readonly list that deserialization appends into; flipCount is a separate field and is not
    /// derived from this list's length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _flipMode = new global::System.Collections.Generic.List<int>();
    private int _flipCount;
    private int _isRandom;
    private global::ProtoBuf.IExtension extensionObject;

    public Game5RoundConfig(){}

  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"passId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int passId
  {
    get { return _passId; }
    set { _passId = value; }
  }
  /// <summary>
  /// Key byte (2&lt;&lt;3)|5 = 21, followed by four bytes, so this field always takes five bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"observeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public float observeTime
  {
    get { return _observeTime; }
    set { _observeTime = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"targetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int targetCount
  {
    get { return _targetCount; }
    set { _targetCount = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"mapConfigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int mapConfigId
  {
    get { return _mapConfigId; }
    set { _mapConfigId = value; }
  }
  /// <summary>
  /// Not packed: each element is written as the key byte 6&lt;&lt;3 = 48 followed by its varint.
  /// </summary>
  [global::ProtoBuf.ProtoMember(6, Name=@"flipMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> flipMode
  {
    get { return _flipMode; }
  }
  
  /// <summary>
  /// Required tag 5 declared after tag 6; the wire number fixes its identity, not its position.
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"flipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int flipCount
  {
    get { return _flipCount; }
    set { _flipCount = value; }
  }
  /// <summary>
  /// Despite the name, this is an int, not a bool, so any varint value is carried as sent.
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int isRandom
  {
    get { return _isRandom; }
    set { _isRandom = value; }
  }
    /// <summary>
    /// Extension store for any tag other than 1 through 7 read with this message.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
