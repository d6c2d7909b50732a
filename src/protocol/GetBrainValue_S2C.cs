/*
 * Serializable protobuf-net contract for a brain value reply. It pairs a required user id with an
 * optional nested BrainValue, and it keeps any unknown fields for re-encoding.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace protocol
{
    /// <summary>
    /// A user's brain values.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetBrainValue_S2C")]
    public class GetBrainValue_S2C : IExtensible
    {
        private int _userId;
        /// <summary>
        /// Because this is required, the id is written even when it is 0. TwosComplement means a
        /// plain varint, so a negative id takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
        public int userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// This stays null when field 2 is absent from the reply, and a null value is left out when
        /// encoding.
        /// </summary>
        private BrainValue _brainValue = null;
        [ProtoMember(2, IsRequired = false, Name=@"brainValue", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public BrainValue brainValue
        {
            get { return _brainValue; }
            set { _brainValue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
