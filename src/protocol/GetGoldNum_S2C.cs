/*
 * Serializable protobuf-net contract that returns the gold count as a single required integer.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// The user's gold count.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetGoldNum_S2C")]
    public class GetGoldNum_S2C : IExtensible
    {
        private int _num;
        /// <summary>
        /// Because this is required, a count of 0 is still written. As a plain varint, a negative
        /// value would take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
