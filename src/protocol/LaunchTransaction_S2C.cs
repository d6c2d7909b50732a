/*
 * Serializable protobuf-net contract whose reply gives a pay channel number and a pay code string.
 * Both fields are required.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Payment order for the pay channel's SDK.
    /// </summary>
    [Serializable, ProtoContract(Name=@"LaunchTransaction_S2C")]
    public class LaunchTransaction_S2C : IExtensible
    {
        private int _payChannel;
        /// <summary>
        /// The channel is a plain integer. This class assigns no meaning to its values, and it is
        /// written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"payChannel", DataFormat = DataFormat.TwosComplement)]
        public int payChannel
        {
            get { return _payChannel; }
            set { _payChannel = value; }
        }
        private string _payCode;
        /// <summary>
        /// The pay code is an opaque string passed along unchanged. Nothing here parses it.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"payCode", DataFormat = DataFormat.Default)]
        public string payCode
        {
            get { return _payCode; }
            set { _payCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
