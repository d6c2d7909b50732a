/*
 * Protobuf-net reply that pairs a success flag (tag 1) with the signature text (tag 2). Both are
 * required, so a false flag or an empty string is still put on the wire. The layout depends on the
 * tag numbers, so renumbering breaks compatibility with existing peers.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Result of changing the signature line.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UpdateSign_S2C")]
    public class UpdateSign_S2C : IExtensible
    {
        private bool _isSuccess;
        [ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private string _sign;
        [ProtoMember(2, IsRequired = true, Name=@"sign", DataFormat = DataFormat.Default)]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
