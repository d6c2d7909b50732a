/*
 * Serializable protobuf-net contract for the task reward request. It has no fields, so only its
 * message type carries meaning.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests a task reward.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReceiveTaskReward_C2S")]
    public class ReceiveTaskReward_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
