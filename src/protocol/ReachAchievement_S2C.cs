/*
 * Serializable protobuf-net contract for the achievement push. It declares no fields and keeps
 * only extension data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Achievement reached push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReachAchievement_S2C")]
    public class ReachAchievement_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
