/*
 * Protobuf-net request that carries a phone number (tag 1) and a code (tag 2) as strings. Both are
 * marked required, so protobuf-net writes them even when they hold empty text. Unknown fields read
 * from the wire are kept in the extension object and written back out on the next serialize.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Asks for a verification code (phone only) or binds the phone (phone and code).
    /// </summary>
    [Serializable, ProtoContract(Name=@"UpdatePhone_C2S")]
    public class UpdatePhone_C2S : IExtensible
    {
        private string _phone;
        [ProtoMember(1, IsRequired = true, Name=@"phone", DataFormat = DataFormat.Default)]
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private string _code;
        [ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
