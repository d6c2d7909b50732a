/*
 * Protobuf-net reply with a success flag (tag 1) and the phone number (tag 2). Because isSuccess
 * is required, a false result is written explicitly rather than dropped as the default value.
 * Tags, not property names, fix the wire layout, so changing them breaks existing peers.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Result of binding a phone.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UpdatePhone_S2C")]
    public class UpdatePhone_S2C : IExtensible
    {
        private bool _isSuccess;
        [ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private string _phone;
        [ProtoMember(2, IsRequired = true, Name=@"phone", DataFormat = DataFormat.Default)]
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
