/*
 * Holds the protobuf-net message contracts for game settings, per-round settings, play results,
 * lottery entries, challenge tasks, rank rows, appellation data and score records. Each class is a
 * property bag: a private field sits behind each get/set property, and a ProtoMember number tags
 * it on the wire, so the serializer matches fields by that number and not by the C# name.
 * GameConfig is the root message. It nests one GameCommonConfig, which carries GameHelpModel
 * entries, and twenty-one repeated per-round lists. LotteryInfo nests a CommonReward, and
 * AppellationAndBuff carries AppellationBuff entries. Every class implements IExtensible, so
 * fields with unknown tags are kept and written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// Round settings with six required members. Because IsRequired is true, each member is written
    /// even when it holds 0. For example, RoundId = 5 goes out as key byte 0x08 (tag 1 shifted left
    /// three bits, wire type 0) followed by 0x05. PlusSpeed and Invincible travel as text, and
    /// nothing in this class parses them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Game18RoundConfig")]
    public class Game18RoundConfig : global::ProtoBuf.IExtensible {
        private int _RoundId;

        /// <summary>
        /// TwosComplement means a plain varint. Small non-negative values take one byte, but a
        /// negative int such as -1 is sign-extended and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoundId
        {
            get { return _RoundId; }
            set { _RoundId = value; }
        }
        private string _PlusSpeed;

        /// <summary>
        /// A string field is length-delimited. Its key byte is 0x12 ((2 &lt;&lt; 3) | 2), followed
        /// by the UTF-8 byte count and then the bytes themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PlusSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlusSpeed
        {
            get { return _PlusSpeed; }
            set { _PlusSpeed = value; }
        }
        private string _Invincible;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Invincible", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Invincible
        {
            get { return _Invincible; }
            set { _Invincible = value; }
        }
        private int _PerPlusScore;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"PerPlusScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PerPlusScore
        {
            get { return _PerPlusScore; }
            set { _PerPlusScore = value; }
        }
        private int _MileageSpace;

        /// <summary>
        /// The tag number, not the property name, identifies this value on the wire. Renaming the
        /// property keeps old data readable, but changing 5 to another number does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MileageSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MileageSpace
        {
            get { return _MileageSpace; }
            set { _MileageSpace = value; }
        }
        private int _CollisonTime;

        /// <summary>
        /// The tag number keeps this member readable whatever the C# name is. The Name text is the
        /// label protobuf-net uses when it describes the contract as a schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"CollisonTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CollisonTime
        {
            get { return _CollisonTime; }
            set { _CollisonTime = value; }
        }
        /// <summary>
        /// Holds the raw bytes of any fields whose tags this class does not declare. It stays null
        /// until the helper below is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to the protobuf-net helper. That helper allocates the store only when
        /// createIfMissing is true and none exists yet; otherwise it returns whatever the field
        /// holds, which can still be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A one-field round setting. passID = 300 encodes as 0x08 0xAC 0x02: 300 is split into the
    /// 7-bit group 0x2C, with the continuation bit added to give 0xAC, and then the remaining 300
    /// &gt;&gt; 7 = 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Game19RoundConfig")]
    public class Game19RoundConfig : global::ProtoBuf.IExtensible {
        private int _passID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int passID
        {
            get { return _passID; }
            set { _passID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required ints under tags 1 to 3. Each is written even at 0, so passId = 1 with the
    /// other two at 0 gives the six bytes 08 01 10 00 18 00. The key bytes are 0x08, 0x10 and 0x18,
    /// which are the tag shifted left three bits.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Game20RoundConfig")]
    public class Game20RoundConfig : global::ProtoBuf.IExtensible {
        private int _passId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int passId
        {
            get { return _passId; }
            set { _passId = value; }
        }
        private int _palaceNum;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"palaceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int palaceNum
        {
            get { return _palaceNum; }
            set { _palaceNum = value; }
        }
        private int _knownCount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"knownCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int knownCount
        {
            get { return _knownCount; }
            set { _knownCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as Game19RoundConfig but a separate contract. The two are not interchangeable in
    /// the GameConfig lists, because each list is typed to its own element class.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Game21RoundConfig")]
    public class Game21RoundConfig : global::ProtoBuf.IExtensible {
        private int _passID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int passID
        {
            get { return _passID; }
            set { _passID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shared game settings where every scalar is optional with a default of 0. protobuf-net skips
    /// a member whose value equals its DefaultValue, and a reader that finds no field keeps the
    /// field's initial 0. So an instance with all zeros and no help entries serializes to zero
    /// bytes, and an explicit 0 cannot be told apart from an absent one.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GameCommonConfig")]
    public class GameCommonConfig : global::ProtoBuf.IExtensible {
        private int _GameTime;

        /// <summary>
        /// DefaultValue must match the field's starting value, which here is default(int). If they
        /// differed, an omitted field would be read back as the field initializer rather than as
        /// the value the sender held.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"GameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GameTime
        {
            get { return _GameTime; }
            set { _GameTime = value; }
        }
        private int _TimerStartScore;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"TimerStartScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int TimerStartScore
        {
            get { return _TimerStartScore; }
            set { _TimerStartScore = value; }
        }
        private int _LevelUpScore;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"LevelUpScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int LevelUpScore
        {
            get { return _LevelUpScore; }
            set { _LevelUpScore = value; }
        }
        private int _Error;

        /// <summary>
        /// Error is an ordinary optional int under tag 4 and follows the same skip-when-0 rule as
        /// the other scalars.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Error
        {
            get { return _Error; }
            set { _Error = value; }
        }
        private int _Level;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _RoundCount;

        /// <summary>
        /// RoundCount is an optional int like the rest. Nothing in this class checks it against the
        /// length of any round list in GameConfig.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"RoundCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int RoundCount
        {
            get { return _RoundCount; }
            set { _RoundCount = value; }
        }
        /// <summary>
        /// The list is created once and is readonly, so the property is never null. Deserialization
        /// fills it by calling Add, which means merging data into an existing instance appends to
        /// entries already present instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameHelpModel> _GameHelpModel = new global::System.Collections.Generic.List<GameHelpModel>();

        /// <summary>
        /// A repeated field with no IsRequired. Each GameHelpModel is written as its own
        /// length-delimited entry under tag 7, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"GameHelpModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameHelpModel> GameHelpModel
        {
            get { return _GameHelpModel; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Root game configuration. GameID is a required int, Type is an optional enum, and
    /// GameCommonConfig is a required nested message. Twenty-one repeated lists follow under tags 4
    /// to 24, one per round-config type. Nothing here ties GameID or Type to which lists are
    /// filled, so any number of them can carry entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GameConfig")]
    public class GameConfig : global::ProtoBuf.IExtensible {
        private int _GameID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GameID
        {
            get { return _GameID; }
            set { _GameID = value; }
        }
        /// <summary>
        /// Starts at NONE to match the DefaultValue below. A value of NONE is not written, so the
        /// reader relies on this initializer to restore it. If the two disagreed, NONE could not
        /// survive a round trip.
        /// </summary>
        private GameBattleType _Type = GameBattleType.NONE;

        /// <summary>
        /// An enum with TwosComplement is written as the varint of its underlying integer, so the
        /// numeric values of GameBattleType members are what goes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GameBattleType.NONE)]
        public GameBattleType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// Starts null and is only set through the property. There is no initializer creating an
        /// empty GameCommonConfig.
        /// </summary>
        private GameCommonConfig _GameCommonConfig;

        /// <summary>
        /// A nested message is written as a length-delimited sub-message under tag 3. Its key byte
        /// is 0x1A ((3 &lt;&lt; 3) | 2), followed by the sub-message's byte count and contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GameCommonConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GameCommonConfig GameCommonConfig
        {
            get { return _GameCommonConfig; }
            set { _GameCommonConfig = value; }
        }
        /// <summary>
        /// The per-round lists use tag N + 3 for GameNRound. Game1Round gets 4, Game18Round gets 21
        /// and Game21Round gets 24. Tags must be unique within one contract, so a further list
        /// needs an unused number.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Game1RoundConfig> _Game1Round = new global::System.Collections.Generic.List<Game1RoundConfig>();

        /// <summary>
        /// Every list property is getter-only. Callers fill it with Add or AddRange on the returned
        /// list, and protobuf-net does the same when reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"Game1Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game1RoundConfig> Game1Round
        {
            get { return _Game1Round; }
        }

        private readonly global::System.Collections.Generic.List<Game2RoundConfig> _Game2Round = new global::System.Collections.Generic.List<Game2RoundConfig>();

        [global::ProtoBuf.ProtoMember(5, Name = @"Game2Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game2RoundConfig> Game2Round
        {
            get { return _Game2Round; }
        }

        private readonly global::System.Collections.Generic.List<Game3RoundConfig> _Game3Round = new global::System.Collections.Generic.List<Game3RoundConfig>();

        [global::ProtoBuf.ProtoMember(6, Name = @"Game3Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game3RoundConfig> Game3Round
        {
            get { return _Game3Round; }
        }

        private readonly global::System.Collections.Generic.List<Game4RoundConfig> _Game4Round = new global::System.Collections.Generic.List<Game4RoundConfig>();

        [global::ProtoBuf.ProtoMember(7, Name = @"Game4Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game4RoundConfig> Game4Round
        {
            get { return _Game4Round; }
        }

        private readonly global::System.Collections.Generic.List<Game5RoundConfig> _Game5Round = new global::System.Collections.Generic.List<Game5RoundConfig>();

        [global::ProtoBuf.ProtoMember(8, Name = @"Game5Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game5RoundConfig> Game5Round
        {
            get { return _Game5Round; }
        }

        /// <summary>
        /// Like the other round lists, this one is never null. An empty list writes no bytes under
        /// tag 9.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Game6RoundConfig> _Game6Round = new global::System.Collections.Generic.List<Game6RoundConfig>();

        [global::ProtoBuf.ProtoMember(9, Name = @"Game6Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game6RoundConfig> Game6Round
        {
            get { return _Game6Round; }
        }

        private readonly global::System.Collections.Generic.List<Game7RoundConfig> _Game7Round = new global::System.Collections.Generic.List<Game7RoundConfig>();

        [global::ProtoBuf.ProtoMember(10, Name = @"Game7Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game7RoundConfig> Game7Round
        {
            get { return _Game7Round; }
        }

        private readonly global::System.Collections.Generic.List<Game8RoundConfig> _Game8Round = new global::System.Collections.Generic.List<Game8RoundConfig>();

        [global::ProtoBuf.ProtoMember(11, Name = @"Game8Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game8RoundConfig> Game8Round
        {
            get { return _Game8Round; }
        }

        private readonly global::System.Collections.Generic.List<Game9RoundConfig> _Game9Round = new global::System.Collections.Generic.List<Game9RoundConfig>();

        [global::ProtoBuf.ProtoMember(12, Name = @"Game9Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game9RoundConfig> Game9Round
        {
            get { return _Game9Round; }
        }

        private readonly global::System.Collections.Generic.List<Game10RoundConfig> _Game10Round = new global::System.Collections.Generic.List<Game10RoundConfig>();

        [global::ProtoBuf.ProtoMember(13, Name = @"Game10Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game10RoundConfig> Game10Round
        {
            get { return _Game10Round; }
        }

        private readonly global::System.Collections.Generic.List<Game11RoundConfig> _Game11Round = new global::System.Collections.Generic.List<Game11RoundConfig>();

        [global::ProtoBuf.ProtoMember(14, Name = @"Game11Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game11RoundConfig> Game11Round
        {
            get { return _Game11Round; }
        }

        private readonly global::System.Collections.Generic.List<Game12RoundConfig> _Game12Round = new global::System.Collections.Generic.List<Game12RoundConfig>();

        [global::ProtoBuf.ProtoMember(15, Name = @"Game12Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game12RoundConfig> Game12Round
        {
            get { return _Game12Round; }
        }

        private readonly global::System.Collections.Generic.List<Game13RoundConfig> _Game13Round = new global::System.Collections.Generic.List<Game13RoundConfig>();

        [global::ProtoBuf.ProtoMember(16, Name = @"Game13Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game13RoundConfig> Game13Round
        {
            get { return _Game13Round; }
        }

        private readonly global::System.Collections.Generic.List<Game14RoundConfig> _Game14Round = new global::System.Collections.Generic.List<Game14RoundConfig>();

        [global::ProtoBuf.ProtoMember(17, Name = @"Game14Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game14RoundConfig> Game14Round
        {
            get { return _Game14Round; }
        }

        private readonly global::System.Collections.Generic.List<Game15RoundConfig> _Game15Round = new global::System.Collections.Generic.List<Game15RoundConfig>();

        [global::ProtoBuf.ProtoMember(18, Name = @"Game15Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game15RoundConfig> Game15Round
        {
            get { return _Game15Round; }
        }

        private readonly global::System.Collections.Generic.List<Game16RoundConfig> _Game16Round = new global::System.Collections.Generic.List<Game16RoundConfig>();

        [global::ProtoBuf.ProtoMember(19, Name = @"Game16Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game16RoundConfig> Game16Round
        {
            get { return _Game16Round; }
        }

        private readonly global::System.Collections.Generic.List<Game17RoundConfig> _Game17Round = new global::System.Collections.Generic.List<Game17RoundConfig>();

        [global::ProtoBuf.ProtoMember(20, Name = @"Game17Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game17RoundConfig> Game17Round
        {
            get { return _Game17Round; }
        }

        /// <summary>
        /// Elements are Game18RoundConfig instances, each carrying its six required members inside
        /// its own length-delimited entry under tag 21.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Game18RoundConfig> _Game18Round = new global::System.Collections.Generic.List<Game18RoundConfig>();

        [global::ProtoBuf.ProtoMember(21, Name = @"Game18Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game18RoundConfig> Game18Round
        {
            get { return _Game18Round; }
        }

        private readonly global::System.Collections.Generic.List<Game19RoundConfig> _Game19Round = new global::System.Collections.Generic.List<Game19RoundConfig>();

        [global::ProtoBuf.ProtoMember(22, Name = @"Game19Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game19RoundConfig> Game19Round
        {
            get { return _Game19Round; }
        }

        private readonly global::System.Collections.Generic.List<Game20RoundConfig> _Game20Round = new global::System.Collections.Generic.List<Game20RoundConfig>();

        [global::ProtoBuf.ProtoMember(23, Name = @"Game20Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game20RoundConfig> Game20Round
        {
            get { return _Game20Round; }
        }

        /// <summary>
        /// Tag 24 is the highest tag used in this contract.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Game21RoundConfig> _Game21Round = new global::System.Collections.Generic.List<Game21RoundConfig>();

        [global::ProtoBuf.ProtoMember(24, Name = @"Game21Round", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Game21RoundConfig> Game21Round
        {
            get { return _Game21Round; }
        }
        /// <summary>
        /// Unknown-field store for GameConfig. Fields with tags outside 1 to 24 land here when
        /// reading and are written back on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One play result made of six required ints under tags 1 to 6, each written even when 0. score
    /// = 1200 encodes as key 0x10 followed by 0xB0 0x09: the 7-bit group 0x30 with the continuation
    /// bit, then the remaining 1200 &gt;&gt; 7 = 9.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GamingModel")]
    public class GamingModel : global::ProtoBuf.IExtensible {
        private int _gameID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"gameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameID
        {
            get { return _gameID; }
            set { _gameID = value; }
        }
        private int _score;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _playGameTime;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playGameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playGameTime
        {
            get { return _playGameTime; }
            set { _playGameTime = value; }
        }
        private int _rightCnt;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"rightCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rightCnt
        {
            get { return _rightCnt; }
            set { _rightCnt = value; }
        }
        private int _errorCnt;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"errorCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errorCnt
        {
            get { return _errorCnt; }
            set { _errorCnt = value; }
        }
        private int _doneNum;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"doneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int doneNum
        {
            get { return _doneNum; }
            set { _doneNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A lottery entry made of an id, a nested CommonReward, an index and an optional title. The
    /// reward is a length-delimited sub-message under tag 2 and starts null until it is assigned.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LotteryInfo")]
    public class LotteryInfo : global::ProtoBuf.IExtensible {
        private int _lotteryId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lotteryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lotteryId
        {
            get { return _lotteryId; }
            set { _lotteryId = value; }
        }
        private CommonReward _reward;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CommonReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private int _index;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Starts as an empty string to match DefaultValue(""). An empty title is therefore omitted
        /// when writing, and a reader without the field ends up with "" rather than null.
        /// </summary>
        private string _title = string.Empty;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A challenge task. difficulty is sent as text, and the ids and counters as varints. The two
    /// bools are required, so false is still written: isFinish = false gives key 0x20 then 0x00,
    /// and isRec uses key 0x38.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ChallengeTopic")]
    public class ChallengeTopic : global::ProtoBuf.IExtensible {
        private string _difficulty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        private int _gameId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"gameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _taskId;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        /// <summary>
        /// A bool is a one-byte varint of 0 or 1 under DataFormat.Default.
        /// </summary>
        private bool _isFinish;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"isFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isFinish
        {
            get { return _isFinish; }
            set { _isFinish = value; }
        }
        private int _power;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }
        private int _taskParam;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"taskParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskParam
        {
            get { return _taskParam; }
            set { _taskParam = value; }
        }
        private bool _isRec;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"isRec", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isRec
        {
            get { return _isRec; }
            set { _isRec = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One rank row with a nickname, a sort position and a top score, all required. The nick is
    /// written as a length-delimited string under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DelegateSingleRankInfo")]
    public class DelegateSingleRankInfo : global::ProtoBuf.IExtensible {
        private string _nick;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nick
        {
            get { return _nick; }
            set { _nick = value; }
        }
        private int _sort;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        /// <summary>
        /// The member name maxScord is the wire label as written. Tag 3 is what readers match on.
        /// </summary>
        private int _maxScord;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"maxScord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxScord
        {
            get { return _maxScord; }
            set { _maxScord = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an appellation id and current level with a repeated list of AppellationBuff entries
    /// under tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AppellationAndBuff")]
    public class AppellationAndBuff : global::ProtoBuf.IExtensible {
        private int _appellationId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"appellationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int appellationId
        {
            get { return _appellationId; }
            set { _appellationId = value; }
        }
        private int _currentLevel;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"currentLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentLevel
        {
            get { return _currentLevel; }
            set { _currentLevel = value; }
        }
        /// <summary>
        /// Readonly and created here, so it is never null. Each AppellationBuff is its own
        /// length-delimited entry, and reading into an existing instance appends.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AppellationBuff> _appellationBuffs = new global::System.Collections.Generic.List<AppellationBuff>();

        [global::ProtoBuf.ProtoMember(3, Name = @"appellationBuffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AppellationBuff> appellationBuffs
        {
            get { return _appellationBuffs; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One buff entry with an id and a percent value, both required. Instances appear as elements
    /// of AppellationAndBuff.appellationBuffs.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AppellationBuff")]
    public class AppellationBuff : global::ProtoBuf.IExtensible {
        private int _buffId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buffId
        {
            get { return _buffId; }
            set { _buffId = value; }
        }
        private double _percent;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One unlock condition. unlockPreconditionTypeId is a required int. targetIds, target and
    /// current are carried as text and not parsed here, and isReach is a required bool.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AppellationCondition")]
    public class AppellationCondition : global::ProtoBuf.IExtensible {
        private int _unlockPreconditionTypeId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"unlockPreconditionTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int unlockPreconditionTypeId
        {
            get { return _unlockPreconditionTypeId; }
            set { _unlockPreconditionTypeId = value; }
        }
        private string _targetIds;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"targetIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string targetIds
        {
            get { return _targetIds; }
            set { _targetIds = value; }
        }
        private string _target;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string target
        {
            get { return _target; }
            set { _target = value; }
        }
        /// <summary>
        /// Starts as an empty string to match DefaultValue(""). An empty current value is skipped
        /// on write and comes back as "" when absent.
        /// </summary>
        private string _current = string.Empty;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"current", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string current
        {
            get { return _current; }
            set { _current = value; }
        }
        private bool _isReach;

        /// <summary>
        /// Required, so false is still written as key 0x28 followed by 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"isReach", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isReach
        {
            get { return _isReach; }
            set { _isReach = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single score paired with a long gameTime, both required.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ScoreRecord")]
    public class ScoreRecord : global::ProtoBuf.IExtensible {
        private int _score;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// A long varint grows with magnitude: values below 128 take one byte, larger ones take up
        /// to ten, and negative values take ten.
        /// </summary>
        private long _gameTime;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"gameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gameTime
        {
            get { return _gameTime; }
            set { _gameTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
