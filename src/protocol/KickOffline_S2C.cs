/*
 * Serializable protobuf-net contract that carries one required reason string.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Forces the user to log out.
    /// </summary>
    [Serializable, ProtoContract(Name=@"KickOffline_S2C")]
    public class KickOffline_S2C : IExtensible
    {
        private string _reason;
        /// <summary>
        /// This is required, so a field 1 entry is expected on every message. The text itself is
        /// free-form and not checked here.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = DataFormat.Default)]
        public string reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
