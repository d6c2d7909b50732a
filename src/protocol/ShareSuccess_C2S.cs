/*
 * Serializable protobuf-net contract that reports a share as a numeric share type and a component
 * name string. Both fields are required.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Reports a finished share.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ShareSuccess_C2S")]
    public class ShareSuccess_C2S : IExtensible
    {
        private int _shareType;
        /// <summary>
        /// The share type is a plain integer with no enum or range check here. It is written even
        /// when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"shareType", DataFormat = DataFormat.TwosComplement)]
        public int shareType
        {
            get { return _shareType; }
            set { _shareType = value; }
        }
        private string _componentName;
        /// <summary>
        /// The component name is a free-form string, sent unchanged and not checked by this class.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"componentName", DataFormat = DataFormat.Default)]
        public string componentName
        {
            get { return _componentName; }
            set { _componentName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
