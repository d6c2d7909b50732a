/*
 * Serializable protobuf-net contract for the task information reply. It declares no fields and
 * keeps only unknown-field data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Task information reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TaskInfo_S2C")]
    public class TaskInfo_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
