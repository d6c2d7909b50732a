/*
 * Serializable protobuf-net contract for the training programme request. It has no fields, so it
 * encodes to an empty body.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests the training programme.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetTrainingProgram_C2S")]
    public class GetTrainingProgram_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
