/*
 * Serializable protobuf-net contract that sends one brain ability type as its single required
 * field.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests the games of one brain ability.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetGameInfoList_C2S")]
    public class GetGameInfoList_C2S : IExtensible
    {
        private BRAIN_TYPE _brainType;
        /// <summary>
        /// Because this is required, the enum's numeric value is written as a varint even when that
        /// value is zero, so the server always receives field 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"brainType", DataFormat = DataFormat.TwosComplement)]
        public BRAIN_TYPE brainType
        {
            get { return _brainType; }
            set { _brainType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
