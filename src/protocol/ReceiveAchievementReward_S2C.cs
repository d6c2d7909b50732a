/*
 * Serializable protobuf-net contract for the achievement reward reply. It declares no fields and
 * keeps only unknown-field data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Achievement reward reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReceiveAchievementReward_S2C")]
    public class ReceiveAchievementReward_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
