/*
 * Serializable protobuf-net contract for the achievement reward request. It has no fields, so it
 * encodes to an empty body.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests an achievement reward.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReceiveAchievementReward_C2S")]
    public class ReceiveAchievementReward_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
