using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Error reply to any request; the client looks the code up in SystemErrorConfig.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SystemError_S2C")]
    public class SystemError_S2C : IExtensible
    {
        private ErrorCode _code;
        [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
