/*
 * Protobuf-net request that holds the new signature text as required string tag 1. The extension
 * object keeps any unknown wire fields so they round-trip unchanged.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Changes the user's signature line.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UpdateSign_C2S")]
    public class UpdateSign_C2S : IExtensible
    {
        private string _sign;
        [ProtoMember(1, IsRequired = true, Name=@"sign", DataFormat = DataFormat.Default)]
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
