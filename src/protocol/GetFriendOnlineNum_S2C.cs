/*
 * Wraps a single repeated field, a list of FriendOnlineNum entries at tag 1, in a protobuf-net
 * message.
 */
using LitJson;
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"GetFriendOnlineNum_S2C")]
    public class GetFriendOnlineNum_S2C : IExtensible
    {
        /// <summary>
        /// Read-only list filled in place by the deserializer; merging data into an existing
        /// instance appends to whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendOnlineNum> _friendOnlineNumList = new global::System.Collections.Generic.List<FriendOnlineNum>();
        [ProtoMember(1, Name=@"friendOnlineNumList", DataFormat = DataFormat.Default)]
        public List<FriendOnlineNum> friendOnlineNumList
        {
            get { return _friendOnlineNumList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
