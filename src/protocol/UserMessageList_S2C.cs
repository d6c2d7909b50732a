/*
 * Returns a list of UserMessage entries alongside one UserMessageTypeEnum value for the message as
 * a whole, as a protobuf-net message.
 */
using LitJson;
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"UserMessageList_S2C")]
    public class UserMessageList_S2C : IExtensible
    {
        /// <summary>
        /// Repeated field filled by appending. An empty list writes no tag 1 at all, while
        /// userMessageTypeEnum at tag 2 is required and always written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UserMessage> _userMessageList = new global::System.Collections.Generic.List<UserMessage>();
        [ProtoMember(1, Name=@"userMessageList", DataFormat = DataFormat.Default)]
        public List<UserMessage> userMessageList
        {
            get { return _userMessageList; }
        }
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
