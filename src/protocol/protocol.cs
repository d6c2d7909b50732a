#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    /// <summary>
    /// Request with a game id, a battle type and an optional level. gameId and gameBattleType are
    /// written on every encode, while gameLv only goes into the payload when it is non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetGameProcess_C2S")]
    [global::System.Serializable]
    public class GetGameProcess_C2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when decoding, then
        /// assigns only the tags it finds, so any field absent from the payload keeps its
        /// initializer value.
        /// </summary>
        public GetGameProcess_C2S() {}
        
        /// <summary>
        /// Tag 1 is this field's identity on the wire. Renumbering it, or reusing 1 for another
        /// field, makes peers built from different versions of these contracts misread each other's
        /// payloads.
        /// </summary>
        private int _gameId;
        /// <summary>
        /// IsRequired = true makes protobuf-net write the value even when it equals 0.
        /// TwosComplement encodes it as a plain varint, so small positive ids take one or two bytes
        /// while any negative id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private GameBattleType _gameBattleType;
        /// <summary>
        /// The enum travels as its underlying integer. Both ends must therefore agree on
        /// GameBattleType's numeric values: renaming a member changes nothing on the wire, but
        /// renumbering one does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameBattleType gameBattleType
        {
            get { return _gameBattleType; }
            set { _gameBattleType = value; }
        }
        /// <summary>
        /// Optional with a default of 0: protobuf-net skips writing it when it equals the
        /// DefaultValue, and a reader that finds no tag 3 leaves it at 0. An explicit level of 0
        /// and an omitted level therefore decode identically.
        /// </summary>
        private int _gameLv = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameLv
        {
            get { return _gameLv; }
            set { _gameLv = value; }
        }
        /// <summary>
        /// Stores fields whose tags this class does not declare, so they are not lost on re-encode.
        /// It stays null until protobuf-net requests it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to Extensible.GetExtensionObject, which creates the store when it is null and
        /// createIfMissing is true, and otherwise returns the current reference, possibly null. The
        /// explicit interface implementation keeps the method off the message's public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Paired by name with GetGameProcess_C2S. It carries a nested GameConfig and three history
    /// values, all marked required, so each of the four tags is written on every encode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetGameProcess_S2C")]
    [global::System.Serializable]
    public class GetGameProcess_S2C : global::ProtoBuf.IExtensible
    {
        public GetGameProcess_S2C() {}
        
        /// <summary>
        /// DataFormat.Default on a class-typed member writes it as a length-prefixed sub-message
        /// under tag 1, with its own tags nested inside.
        /// </summary>
        private GameConfig _gameConfig;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GameConfig gameConfig
        {
            get { return _gameConfig; }
            set { _gameConfig = value; }
        }
        /// <summary>
        /// Written even at 0 because of IsRequired, so a payload always contains tag 2, though a
        /// receiver still cannot tell a true 0 from a default.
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
        /// Unlike failReason in OpenRoom_S2C, this string has no initializer. A fresh instance, or
        /// a decode whose payload lacks tag 4, leaves it null.
        /// </summary>
        private string _historyMaxLvDesc;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"historyMaxLvDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string historyMaxLvDesc
        {
            get { return _historyMaxLvDesc; }
            set { _historyMaxLvDesc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Declares no members, so its body is empty unless unknown fields were captured in the
    /// extension object. The choice of message type is the only information it conveys.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"VipDailyReward_C2S")]
    [global::System.Serializable]
    public class VipDailyReward_C2S : global::ProtoBuf.IExtensible
    {
        public VipDailyReward_C2S() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns a repeated sequence of CommonReward entries under tag 1 and nothing else.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipDailyReward_S2C")]
    [global::System.Serializable]
    public class VipDailyReward_S2C : global::ProtoBuf.IExtensible
    {
        public VipDailyReward_S2C() {}

        /// <summary>
        /// The list is created by the field initializer and exposed without a setter, so the
        /// property is never null. protobuf-net decodes each tag 1 entry by calling Add on this
        /// same list. Callers fill it with Add rather than by assigning a new list. Merging a
        /// payload into an instance that already holds two rewards leaves those two ahead of the
        /// decoded ones. An empty list writes nothing at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonReward> _commonReward = new global::System.Collections.Generic.List<CommonReward>();
        /// <summary>
        /// There is no IsRequired because repeated fields have no required form. DataFormat.Default
        /// writes each element as its own length-prefixed sub-message under tag 1 rather than as
        /// one packed block.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"commonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonReward> commonReward
        {
            get { return _commonReward; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// An empty request like VipDailyReward_C2S, paired by name with AchievementInfoList_S2C.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AchievementInfoList_C2S")]
    [global::System.Serializable]
    public class AchievementInfoList_C2S : global::ProtoBuf.IExtensible
    {
        public AchievementInfoList_C2S() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses the same read-only list pattern as VipDailyReward_S2C, here holding AchievementInfo
    /// entries under tag 1. Three entries produce three separate tag 1 records in the payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AchievementInfoList_S2C")]
    [global::System.Serializable]
    public class AchievementInfoList_S2C : global::ProtoBuf.IExtensible
    {
        public AchievementInfoList_S2C() {}

        private readonly global::System.Collections.Generic.List<AchievementInfo> _achievementInfos = new global::System.Collections.Generic.List<AchievementInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"achievementInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AchievementInfo> achievementInfos
        {
            get { return _achievementInfos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// An empty request paired by name with TaskList_S2C; only the message type is sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskList_C2S")]
    [global::System.Serializable]
    public class TaskList_C2S : global::ProtoBuf.IExtensible
    {
        public TaskList_C2S() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A single repeated field of Task elements under tag 1, in the same getter-only list shape as
    /// the other list replies.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TaskList_S2C")]
    [global::System.Serializable]
    public class TaskList_S2C : global::ProtoBuf.IExtensible
    {
        public TaskList_S2C() {}

        private readonly global::System.Collections.Generic.List<Task> _tasks = new global::System.Collections.Generic.List<Task>();
        [global::ProtoBuf.ProtoMember(1, Name = @"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Task> tasks
        {
            get { return _tasks; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// An empty request paired by name with LotteryList_S2C.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LotteryList_C2S")]
    [global::System.Serializable]
    public class LotteryList_C2S : global::ProtoBuf.IExtensible
    {
        public LotteryList_C2S() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Combines a repeated LotteryInfo list at tag 1 with two required ints at tags 2 and 3. A
    /// reply with no lottery entries still writes currentPower and seconds, even when both are 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LotteryList_S2C")]
    [global::System.Serializable]
    public class LotteryList_S2C : global::ProtoBuf.IExtensible
    {
        public LotteryList_S2C() {}
        
        private readonly global::System.Collections.Generic.List<LotteryInfo> _lotteryInfos = new global::System.Collections.Generic.List<LotteryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"lotteryInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LotteryInfo> lotteryInfos
        {
            get { return _lotteryInfos; }
        }
  
        /// <summary>
        /// Any new field added to this message must take an unused number such as 4. Shifting
        /// currentPower or seconds to make room would break existing readers.
        /// </summary>
        private int _currentPower;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currentPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentPower
        {
            get { return _currentPower; }
            set { _currentPower = value; }
        }
        private int _seconds;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seconds
        {
            get { return _seconds; }
            set { _seconds = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// An empty request; its reply is GetDiamondNum_S2C.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetDiamondNum_C2S")]
    [global::System.Serializable]
    public class GetDiamondNum_C2S : global::ProtoBuf.IExtensible
    {
        public GetDiamondNum_C2S() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Returns an int count and a double payValue, both required and so both written on every
    /// encode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetDiamondNum_S2C")]
    [global::System.Serializable]
    public class GetDiamondNum_S2C : global::ProtoBuf.IExtensible
    {
        public GetDiamondNum_S2C() {}
        
        /// <summary>
        /// num is a varint under tag 1; a count of 300 takes two bytes, since each varint byte
        /// holds 7 bits.
        /// </summary>
        private int _num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private double _payValue;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"payValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double payValue
        {
            get { return _payValue; }
            set { _payValue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Sends only an item id, always written under tag 1 even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PurchaseGold_C2S")]
    [global::System.Serializable]
    public class PurchaseGold_C2S : global::ProtoBuf.IExtensible
    {
        public PurchaseGold_C2S() {}
        
        private int _itemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Returns the gold amount as a single required varint under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PurchaseGold_S2C")]
    [global::System.Serializable]
    public class PurchaseGold_S2C : global::ProtoBuf.IExtensible
    {
        public PurchaseGold_S2C() {}
        
        private int _goldNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldNum
        {
            get { return _goldNum; }
            set { _goldNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries one required bool with no request counterpart. IsRequired forces it out even when
    /// false, encoded as a varint of 0 or 1, so the payload is never empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Feedback_S2C")]
    [global::System.Serializable]
    public class Feedback_S2C : global::ProtoBuf.IExtensible
    {
        public Feedback_S2C() {}
        
        private bool _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Requests a room for a game id, which is always written under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OpenRoom_C2S")]
    [global::System.Serializable]
    public class OpenRoom_C2S : global::ProtoBuf.IExtensible
    {
        public OpenRoom_C2S() {}
        
        private int _gameId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Every field here is optional with a matching default, so the encoder writes only fields that
    /// differ from those defaults. Take a failure reply with roomNum 0, battleUser null, isSuccess
    /// false and failReason empty: it encodes to an empty body, and decoding that body yields the
    /// same four values. Setting isSuccess true and roomNum to 1234 writes only tags 1 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OpenRoom_S2C")]
    [global::System.Serializable]
    public class OpenRoom_S2C : global::ProtoBuf.IExtensible
    {
        public OpenRoom_S2C() {}
        
        private int _roomNum = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roomNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }
        /// <summary>
        /// Null is the default for this nested message, and nothing is written while it stays null,
        /// so readers must check battleUser before use. A non-null value goes out as a
        /// length-prefixed sub-message under tag 2.
        /// </summary>
        private BattleUser _battleUser = default(BattleUser);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleUser battleUser
        {
            get { return _battleUser; }
            set { _battleUser = value; }
        }
        private bool _isSuccess = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, matching DefaultValue(""). An empty reason
        /// is never written, and an absent tag 4 reads back as empty, so readers can compare the
        /// string without a null check.
        /// </summary>
        private string _failReason = global::System.String.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"failReason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string failReason
        {
            get { return _failReason; }
            set { _failReason = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Both the game id and the room number are required, so tags 1 and 2 appear in every encoded
    /// request.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JoinRoom_C2S")]
    [global::System.Serializable]
    public class JoinRoom_C2S : global::ProtoBuf.IExtensible
    {
        public JoinRoom_C2S() {}
        
        private int _gameId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _roomNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roomNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has the same fields as OpenRoom_S2C minus failReason, but roomNum is required here. It is
    /// written even at 0, while battleUser and isSuccess are left out when they hold null and
    /// false.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JoinRoom_S2C")]
    [global::System.Serializable]
    public class JoinRoom_S2C : global::ProtoBuf.IExtensible
    {
        public JoinRoom_S2C() {}
        
        private BattleUser _battleUser = default(BattleUser);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleUser battleUser
        {
            get { return _battleUser; }
            set { _battleUser = value; }
        }
        private int _roomNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roomNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }
        /// <summary>
        /// Because false is the DefaultValue, a failed join does not write tag 3 at all, and the
        /// reader sees false from the field's initial value.
        /// </summary>
        private bool _isSuccess = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Two required strings with no request counterpart. Neither has an initializer, so both are
    /// null on a fresh instance until assigned or decoded.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PhoneCode_S2C")]
    [global::System.Serializable]
    public class PhoneCode_S2C : global::ProtoBuf.IExtensible
    {
        public PhoneCode_S2C() {}
        
        private string _phone;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"phone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private string _code;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Three required fields: a string token plus the game id and room number that also appear in
    /// JoinRoom_C2S, at tags 2 and 3 instead of 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RemoveHome_C2S")]
    [global::System.Serializable]
    public class RemoveHome_C2S : global::ProtoBuf.IExtensible
    {
        public RemoveHome_C2S() {}
        
        /// <summary>
        /// Has no initializer, so the string is null on a fresh instance until the caller sets it
        /// before encoding.
        /// </summary>
        private string _token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private int _gameId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _roomNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roomNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds only an optional battleUser. A reply whose battleUser is null encodes to an empty
    /// body, so the receiver learns only which message type arrived.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RemoveHome_S2C")]
    [global::System.Serializable]
    public class RemoveHome_S2C : global::ProtoBuf.IExtensible
    {
        public RemoveHome_S2C() {}
        
        private BattleUser _battleUser = default(BattleUser);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleUser battleUser
        {
            get { return _battleUser; }
            set { _battleUser = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// An unpaired message carrying an optional BattleUser and a required room number. A null
    /// battleUser still produces a payload containing tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SynMember_S2C")]
    [global::System.Serializable]
    public class SynMember_S2C : global::ProtoBuf.IExtensible
    {
        public SynMember_S2C() {}
        
        private BattleUser _battleUser = default(BattleUser);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleUser battleUser
        {
            get { return _battleUser; }
            set { _battleUser = value; }
        }
        private int _roomNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roomNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Here gameId is optional and omitted when 0, while gameBattleType is required.
    /// GetGameProcess_C2S makes both required, so the same field name follows different rules in
    /// the two requests.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameMatch_C2S")]
    [global::System.Serializable]
    public class GameMatch_C2S : global::ProtoBuf.IExtensible
    {
        public GameMatch_C2S() {}
        
        private int _gameId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private GameBattleType _gameBattleType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameBattleType gameBattleType
        {
            get { return _gameBattleType; }
            set { _gameBattleType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Reports a wait in seconds along with the battle type it applies to. Both are required, so a
    /// wait of 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameMatchWaitTime_S2C")]
    [global::System.Serializable]
    public class GameMatchWaitTime_S2C : global::ProtoBuf.IExtensible
    {
        public GameMatchWaitTime_S2C() {}
        
        private int _seconds;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seconds
        {
            get { return _seconds; }
            set { _seconds = value; }
        }
        /// <summary>
        /// Carries the same GameBattleType tag and encoding as GameMatch_C2S, which lets a receiver
        /// match this reply against the battle type it requested.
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
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Five required fields: two nested messages, MatchUser and GameConfig, at tags 1 and 3, and
    /// three varints at tags 2, 4 and 5. Each is written on every encode, with the nested ones as
    /// length-prefixed sub-messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameMatchResult_S2C")]
    [global::System.Serializable]
    public class GameMatchResult_S2C : global::ProtoBuf.IExtensible
    {
        public GameMatchResult_S2C() {}

        private MatchUser _matchUser;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"matchUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MatchUser matchUser
        {
            get { return _matchUser; }
            set { _matchUser = value; }
        }
        private GameBattleType _gameBattleType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameBattleType gameBattleType
        {
            get { return _gameBattleType; }
            set { _gameBattleType = value; }
        }
        /// <summary>
        /// Uses the same GameConfig shape as GetGameProcess_S2C but sits under tag 3 here, since
        /// tag numbers are local to each message.
        /// </summary>
        private GameConfig _gameConfig;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gameConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GameConfig gameConfig
        {
            get { return _gameConfig; }
            set { _gameConfig = value; }
        }
        private int _readyTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"readyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int readyTime
        {
            get { return _readyTime; }
            set { _readyTime = value; }
        }
        private int _power;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// length is optional with default 0: a request that leaves it at 0 sends an empty body, and
    /// the reader sees 0 either way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ChallengeTopicList_C2S")]
    [global::System.Serializable]
    public class ChallengeTopicList_C2S : global::ProtoBuf.IExtensible
    {
        public ChallengeTopicList_C2S() {}
        
        private int _length = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int length
        {
            get { return _length; }
            set { _length = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Returns ChallengeTopic entries in the getter-only list pattern, so an empty result encodes
    /// to an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ChallengeTopicList_S2C")]
    [global::System.Serializable]
    public class ChallengeTopicList_S2C : global::ProtoBuf.IExtensible
    {
        public ChallengeTopicList_S2C() {}
        
        private readonly global::System.Collections.Generic.List<ChallengeTopic> _challengeTopics = new global::System.Collections.Generic.List<ChallengeTopic>();
        [global::ProtoBuf.ProtoMember(1, Name=@"challengeTopics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChallengeTopic> challengeTopics
        {
            get { return _challengeTopics; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// An empty request paired by name with CollegeTaskConsumption_S2C.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CollegeTaskConsumption_C2S")]
    [global::System.Serializable]
    public class CollegeTaskConsumption_C2S : global::ProtoBuf.IExtensible
    {
        public CollegeTaskConsumption_C2S() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Six required fields, all written on every encode: a long, four ints and a bool. It is the
    /// widest message here, so the reply always carries six tagged values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CollegeTaskConsumption_S2C")]
    [global::System.Serializable]
    public class CollegeTaskConsumption_S2C : global::ProtoBuf.IExtensible
    {
        public CollegeTaskConsumption_S2C() {}
        
        /// <summary>
        /// A long under TwosComplement is a 64-bit varint that grows by one byte per 7 bits of
        /// magnitude. A value of 300 takes two bytes, and values above int's range remain
        /// representable.
        /// </summary>
        private long _nextResetTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nextResetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nextResetTime
        {
            get { return _nextResetTime; }
            set { _nextResetTime = value; }
        }
        private int _freeTimes;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"freeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeTimes
        {
            get { return _freeTimes; }
            set { _freeTimes = value; }
        }
        /// <summary>
        /// costType and costNum are independent varints; nothing in this class ties their values
        /// together.
        /// </summary>
        private int _costType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"costType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costType
        {
            get { return _costType; }
            set { _costType = value; }
        }
        private int _costNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"costNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costNum
        {
            get { return _costNum; }
            set { _costNum = value; }
        }
        private int _shareNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"shareNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shareNum
        {
            get { return _shareNum; }
            set { _shareNum = value; }
        }
        /// <summary>
        /// Required, so false is still written as a varint 0 under tag 6 rather than left out.
        /// </summary>
        private bool _isMark;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"isMark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMark
        {
            get { return _isMark; }
            set { _isMark = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
