/*
 * Protobuf-net message for one life-record entry. It holds a LifeRecordType (tag 1), a time string
 * (tag 2), an info string (tag 3) and a RankType (tag 4), and all four are marked required. The
 * time travels as text, so its format is set by whoever fills it in and nothing here parses or
 * orders it. Unknown fields are kept in the extension object.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// One entry of a user's life record.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UserLifeRecord")]
    public class UserLifeRecord : IExtensible
    {
        /// <summary>
        /// TwosComplement writes the enum as a plain varint of its underlying int, so a negative
        /// value takes ten bytes on the wire.
        /// </summary>
        private LifeRecordType _type;
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public LifeRecordType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _timeFormat;
        [ProtoMember(2, IsRequired = true, Name=@"timeFormat", DataFormat = DataFormat.Default)]
        public string timeFormat
        {
            get { return _timeFormat; }
            set { _timeFormat = value; }
        }
        private string _infos;
        [ProtoMember(3, IsRequired = true, Name=@"infos", DataFormat = DataFormat.Default)]
        public string infos
        {
            get { return _infos; }
            set { _infos = value; }
        }
        private RankType _rankType;
        [ProtoMember(4, IsRequired = true, Name=@"rankType", DataFormat = DataFormat.TwosComplement)]
        public RankType rankType
        {
            get { return _rankType; }
            set { _rankType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
