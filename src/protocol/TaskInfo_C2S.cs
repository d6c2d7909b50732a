/*
 * Serializable protobuf-net contract for the task information request. It has no fields, so it
 * encodes to an empty body.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests task information.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TaskInfo_C2S")]
    public class TaskInfo_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
