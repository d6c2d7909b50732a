/*
 * Carries a free-text search string and a FriendlyType selector as a protobuf-net message, at
 * required tags 1 and 2.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"FindFriend_C2S")]
    public class FindFriend_C2S : IExtensible
    {
        /// <summary>
        /// Sent as a length-prefixed UTF-8 string; because the member is required, an empty string
        /// still writes its tag with a length of zero.
        /// </summary>
        private string _text;
        [ProtoMember(1, IsRequired = true, Name=@"text", DataFormat = DataFormat.Default)]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private FriendlyType _type;
        [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public FriendlyType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
