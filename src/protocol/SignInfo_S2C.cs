/*
 * Serializable protobuf-net contract that returns one required boolean about the first start of
 * the day.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Sign-in information; its arrival after login opens the main page.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SignInfo_S2C")]
    public class SignInfo_S2C : IExtensible
    {
        private bool _todayFirstStart;
        /// <summary>
        /// Because this is required, false is sent explicitly, so a missing field 1 is a decode
        /// error rather than a silent false.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"todayFirstStart", DataFormat = DataFormat.Default)]
        public bool todayFirstStart
        {
            get { return _todayFirstStart; }
            set { _todayFirstStart = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
