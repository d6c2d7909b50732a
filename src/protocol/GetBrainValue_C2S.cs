using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests a user's brain values; without a body it asks for the user's own.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetBrainValue_C2S")]
    public class GetBrainValue_C2S : IExtensible
    {
        private int _userId;
        [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
        public int userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
