/*
 * Carries an accept-or-decline flag for a PK together with the pkUserId, gameId, gameGrade and
 * messageId it refers to, as a protobuf-net message. All five fields are required at tags 1 to 5,
 * so each is written even when false, zero or empty.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"UserOperatePKMessage_C2S")]
    public class UserOperatePKMessage_C2S : IExtensible
    {
        /// <summary>
        /// Sits at tag 1, which pushes pkUserId, gameId and gameGrade to tags 2 to 4, one higher
        /// than their tags in LaunchFriendPK_C2S.
        /// </summary>
        private bool _isAccept;
        [ProtoMember(1, IsRequired = true, Name=@"isAccept", DataFormat = DataFormat.Default)]
        public bool isAccept
        {
            get { return _isAccept; }
            set { _isAccept = value; }
        }
        private string _pkUserId;
        [ProtoMember(2, IsRequired = true, Name=@"pkUserId", DataFormat = DataFormat.Default)]
        public string pkUserId
        {
            get { return _pkUserId; }
            set { _pkUserId = value; }
        }
        private int _gameId;
        [ProtoMember(3, IsRequired = true, Name=@"gameId", DataFormat = DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _gameGrade;
        [ProtoMember(4, IsRequired = true, Name=@"gameGrade", DataFormat = DataFormat.TwosComplement)]
        public int gameGrade
        {
            get { return _gameGrade; }
            set { _gameGrade = value; }
        }
        /// <summary>
        /// A required string at tag 5, with the same name and type as the messageId field in
        /// DelUserMessage_C2S and DelUserMessage_S2C.
        /// </summary>
        private string _messageId;
        [ProtoMember(5, IsRequired = true, Name=@"messageId", DataFormat = DataFormat.Default)]
        public string messageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
