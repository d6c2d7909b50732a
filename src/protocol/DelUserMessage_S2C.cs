/*
 * Holds a success flag plus the messageId and userMessageTypeEnum pair also found in
 * DelUserMessage_C2S, as a protobuf-net message. The flag at tag 1 shifts that pair to tags 2 and
 * 3. All three members are required, so each is written even when false or zero.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"DelUserMessage_S2C")]
    public class DelUserMessage_S2C : IExtensible
    {
        private bool _isSuccess;
        [ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private string _messageId;
        [ProtoMember(2, IsRequired = true, Name=@"messageId", DataFormat = DataFormat.Default)]
        public string messageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }
        private UserMessageTypeEnum _userMessageTypeEnum;
        [ProtoMember(3, IsRequired = true, Name=@"userMessageTypeEnum", DataFormat = DataFormat.TwosComplement)]
        public UserMessageTypeEnum userMessageTypeEnum
        {
            get { return _userMessageTypeEnum; }
            set { _userMessageTypeEnum = value; }
        }
        /// <summary>
        /// Extension store filled lazily by Extensible; it keeps any tags not declared above so
        /// they are written back out when this object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
