/*
 * Names a friend by user id together with a FriendlyType value, in a protobuf-net message. Tags 1
 * and 2 fix the wire layout, and both members are required, so each is written on every
 * serialization.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"DelFriend_C2S")]
    public class DelFriend_C2S : IExtensible
    {
        private string _friendUserId;
        [ProtoMember(1, IsRequired = true, Name=@"friendUserId", DataFormat = DataFormat.Default)]
        public string friendUserId
        {
            get { return _friendUserId; }
            set { _friendUserId = value; }
        }
        /// <summary>
        /// The enum goes out as its underlying integer, so the numeric values of FriendlyType must
        /// match on both ends; renaming a member does not change the wire.
        /// </summary>
        private FriendlyType _friendlyType;
        [ProtoMember(2, IsRequired = true, Name=@"friendlyType", DataFormat = DataFormat.TwosComplement)]
        public FriendlyType friendlyType
        {
            get { return _friendlyType; }
            set { _friendlyType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
