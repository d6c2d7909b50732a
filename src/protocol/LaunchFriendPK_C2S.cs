/*
 * Names a target user by pkUserId together with a gameId and gameGrade pair, in a protobuf-net
 * message. All three fields are required at tags 1 to 3. The same three values reappear in
 * UserOperatePKMessage_C2S, where their tags are one higher because of its leading isAccept flag.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"LaunchFriendPK_C2S")]
    public class LaunchFriendPK_C2S : IExtensible
    {
        private string _pkUserId;
        [ProtoMember(1, IsRequired = true, Name=@"pkUserId", DataFormat = DataFormat.Default)]
        public string pkUserId
        {
            get { return _pkUserId; }
            set { _pkUserId = value; }
        }
        /// <summary>
        /// Both ints use TwosComplement, meaning plain varints, so small non-negative values stay
        /// short and negatives take ten bytes.
        /// </summary>
        private int _gameId;
        [ProtoMember(2, IsRequired = true, Name=@"gameId", DataFormat = DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _gameGrade;
        [ProtoMember(3, IsRequired = true, Name=@"gameGrade", DataFormat = DataFormat.TwosComplement)]
        public int gameGrade
        {
            get { return _gameGrade; }
            set { _gameGrade = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
