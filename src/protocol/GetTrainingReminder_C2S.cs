/*
 * Serializable protobuf-net contract for the training reminder request. It has no fields, so it
 * encodes to zero bytes.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests the training reminder.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetTrainingReminder_C2S")]
    public class GetTrainingReminder_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
