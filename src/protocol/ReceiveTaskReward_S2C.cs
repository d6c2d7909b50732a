/*
 * Serializable protobuf-net contract for the task reward reply. It declares no fields and keeps
 * only extension data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Task reward reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReceiveTaskReward_S2C")]
    public class ReceiveTaskReward_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
