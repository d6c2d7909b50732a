/*
 * Holds gameGrade and gameId, both required ints, in a protobuf-net message. Unlike in
 * LaunchFriendPK_C2S, gameGrade comes first here at tag 1 and gameId follows at tag 2.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"RequestUnlockGameGrade_C2S")]
    public class RequestUnlockGameGrade_C2S : IExtensible
    {
        /// <summary>
        /// Tag numbers, not declaration order, govern the wire; swapping the two tag numbers would
        /// make each side read the other's value.
        /// </summary>
        private int _gameGrade;
        [ProtoMember(1, IsRequired = true, Name=@"gameGrade", DataFormat = DataFormat.TwosComplement)]
        public int gameGrade
        {
            get { return _gameGrade; }
            set { _gameGrade = value; }
        }
        private int _gameId;
        [ProtoMember(2, IsRequired = true, Name=@"gameId", DataFormat = DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
