/*
 * Pairs a success flag with the same friendUserId and friendlyType fields that DelFriend_C2S
 * carries, so a receiver can see which deletion the flag refers to. Tags 1 to 3 set the wire
 * order, and all three fields are required.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"DelFriend_S2C")]
    public class DelFriend_S2C : IExtensible
    {
        private bool _isSuccess;
        [ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        /// <summary>
        /// Tag 2 here rather than 1 as in DelFriend_C2S, because tag 1 holds the flag; tag numbers
        /// only need to be unique within one message.
        /// </summary>
        private string _friendUserId;
        [ProtoMember(2, IsRequired = true, Name=@"friendUserId", DataFormat = DataFormat.Default)]
        public string friendUserId
        {
            get { return _friendUserId; }
            set { _friendUserId = value; }
        }
        private FriendlyType _friendlyType;
        [ProtoMember(3, IsRequired = true, Name=@"friendlyType", DataFormat = DataFormat.TwosComplement)]
        public FriendlyType friendlyType
        {
            get { return _friendlyType; }
            set { _friendlyType = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare; Extensible creates it only when
        /// createIfMissing is true, so unknown data can survive a read and a rewrite.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
