/*
 * Returns a list of FriendlyInfo entries together with the FriendlyType they are grouped under, as
 * a protobuf-net message.
 */
using LitJson;
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"FindFriend_S2C")]
    public class FindFriend_S2C : IExtensible
    {
        /// <summary>
        /// Created once and exposed without a setter; protobuf-net fills it by adding each repeated
        /// tag-1 item, so an empty list writes nothing and reads back empty rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendlyInfo> _userInfoList = new global::System.Collections.Generic.List<FriendlyInfo>();
        [ProtoMember(1, Name=@"userInfoList", DataFormat = DataFormat.Default)]
        public List<FriendlyInfo> userInfoList
        {
            get { return _userInfoList; }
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
