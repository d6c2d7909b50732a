/*
 * A protobuf-net message with a single required string, userId, at tag 1, which is written even
 * when empty.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"GetOtherUserInfo_C2S")]
    public class GetOtherUserInfo_C2S : IExtensible
    {
        private string _userId;
        [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
