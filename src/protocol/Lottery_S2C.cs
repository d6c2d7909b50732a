/*
 * Serializable protobuf-net contract for the lottery draw reply. It declares no fields and keeps
 * only unknown-field data.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Lottery draw reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Lottery_S2C")]
    public class Lottery_S2C : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
