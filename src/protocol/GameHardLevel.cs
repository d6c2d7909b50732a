/*
 * Protobuf-net message describing one difficulty grade of a game: its display name, grade number,
 * the player's current level, the level range the grade covers and whether it is open. All six
 * fields are required, so each is written even at its default.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// One difficulty grade of a game and the level range it covers.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GameHardLevel")]
    public class GameHardLevel : IExtensible
    {
        private string _name;
        /// <summary>
        /// The grade's display name, sent as given.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _gameGrade;
        /// <summary>
        /// gameGrade numbers the grade, while the level fields below count levels inside it.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"gameGrade", DataFormat = DataFormat.TwosComplement)]
        public int gameGrade
        {
            get { return _gameGrade; }
            set { _gameGrade = value; }
        }
        private int _currentLevel;
        /// <summary>
        /// currentLevel is kept as received; nothing here checks that it lies between minLevel and
        /// maxLevel.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"currentLevel", DataFormat = DataFormat.TwosComplement)]
        public int currentLevel
        {
            get { return _currentLevel; }
            set { _currentLevel = value; }
        }
        private int _minLevel;
        /// <summary>
        /// minLevel and maxLevel bound the grade's levels; their order is not checked here.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"minLevel", DataFormat = DataFormat.TwosComplement)]
        public int minLevel
        {
            get { return _minLevel; }
            set { _minLevel = value; }
        }
        private int _maxLevel;
        [ProtoMember(5, IsRequired = true, Name=@"maxLevel", DataFormat = DataFormat.TwosComplement)]
        public int maxLevel
        {
            get { return _maxLevel; }
            set { _maxLevel = value; }
        }
        private bool _enable;
        /// <summary>
        /// enable says whether this grade is open, and is sent even when false.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"enable", DataFormat = DataFormat.Default)]
        public bool enable
        {
            get { return _enable; }
            set { _enable = value; }
        }
        /// <summary>
        /// Protobuf-net keeps fields not declared in this contract here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
