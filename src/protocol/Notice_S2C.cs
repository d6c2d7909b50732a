/*
 * Serializable protobuf-net contract for a pushed notice. It holds a type, a nickname, a game id,
 * a score and a content string. All five fields are required, so every notice carries all of them
 * whatever its noticeType, and this class enforces no rule on which fields a given type leaves
 * blank or zero.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Notice push: a new score or a system notice.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Notice_S2C")]
    public class Notice_S2C : IExtensible
    {
        private NoticeType _noticeType;
        /// <summary>
        /// The enum is sent as the varint of its numeric value. The reader should check it first to
        /// decide which of the other fields to use.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"noticeType", DataFormat = DataFormat.TwosComplement)]
        public NoticeType noticeType
        {
            get { return _noticeType; }
            set { _noticeType = value; }
        }
        private string _nickName;
        /// <summary>
        /// Because this is required, the nickname is expected even on notices where it may not
        /// apply.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"nickName", DataFormat = DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private int _gameId;
        /// <summary>
        /// The game id is a plain varint with no range check here.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"gameId", DataFormat = DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _score;
        /// <summary>
        /// The score is a signed int sent as a plain varint, so a negative score takes ten bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private string _content;
        /// <summary>
        /// The content is free text, and nothing here formats or limits it.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
