/*
 * Holds one player's per-battle tallies as a protobuf-net message: a required user id plus
 * optional integer counts. Each property only wraps a private field. protobuf-net reads and writes
 * the fields by the tag numbers in the ProtoMember attributes, so those numbers, not the property
 * names, must match the other side.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"BattleUser")]
    public class BattleUser : IExtensible
    {
        private string _userId;
        /// <summary>
        /// Tag 1 is a length-delimited string, so its key byte is 0x0A (tag 1 shifted left 3, or
        /// wire type 2).
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = DataFormat.Default)]
        public string userId 
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _score;
        /// <summary>
        /// Optional, so a score of 0 is left off the wire, and a missing tag leaves the field at 0,
        /// so both sides agree. Example: a score of 300 is sent as key 0x10 followed by the varint
        /// bytes AC 02.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _right;
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"right", DataFormat = DataFormat.TwosComplement)]
        public int right 
        {
            get { return _right; }
            set { _right = value; }
        }
        private int _wrong;
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"wrong", DataFormat = DataFormat.TwosComplement)]
        public int wrong 
        {
            get { return _wrong; }
            set { _wrong = value; }
        }
        private int _sort;
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired = false, Name = @"sort", DataFormat = DataFormat.TwosComplement)]
        public int sort 
        {
            get { return _sort; }
            set { _sort = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
