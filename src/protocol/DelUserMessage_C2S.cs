/*
 * Identifies one user message by its string id and its UserMessageTypeEnum kind, in a protobuf-net
 * message. Both members are required and keyed by tags 1 and 2, which must match the peer's
 * schema.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"DelUserMessage_C2S")]
    public class DelUserMessage_C2S : IExtensible
    {
        private string _messageId;
        [ProtoMember(1, IsRequired = true, Name=@"messageId", DataFormat = DataFormat.Default)]
        public string messageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }
        /// <summary>
        /// Encoded as the enum's underlying integer, so the numeric values of UserMessageTypeEnum,
        /// not its member names, must agree on both ends.
        /// </summary>
        private UserMessageTypeEnum _userMessageTypeEnum;
        [ProtoMember(2, IsRequired = true, Name=@"userMessageTypeEnum", DataFormat = DataFormat.TwosComplement)]
        public UserMessageTypeEnum userMessageTypeEnum
        {
            get { return _userMessageTypeEnum; }
            set { _userMessageTypeEnum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
