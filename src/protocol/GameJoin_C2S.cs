/*
 * Serializable protobuf-net contract for the game join request. It declares no fields, so it
 * encodes to an empty body and its message type alone carries the request.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests to join a game.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GameJoin_C2S")]
    public class GameJoin_C2S : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
