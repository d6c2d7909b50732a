/*
 * Carries a gameId, a gameGrade and a nickName in a protobuf-net message, all required at tags 1
 * to 3.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"UserRefusePK_S2C")]
    public class UserRefusePK_S2C : IExtensible
    {
        private int _gameId;
        [ProtoMember(1, IsRequired = true, Name=@"gameId", DataFormat = DataFormat.TwosComplement)]
        public int gameId
        {
            get { return _gameId; }
            set { _gameId = value; }
        }
        private int _gameGrade;
        [ProtoMember(2, IsRequired = true, Name=@"gameGrade", DataFormat = DataFormat.TwosComplement)]
        public int gameGrade
        {
            get { return _gameGrade; }
            set { _gameGrade = value; }
        }
        /// <summary>
        /// Unlike LaunchFriendPK_C2S and UserOperatePKMessage_C2S, which identify the other user by
        /// a pkUserId string, this message carries only a nickname string, so a receiver gets no
        /// user id from it.
        /// </summary>
        private string _nickName;
        [ProtoMember(3, IsRequired = true, Name=@"nickName", DataFormat = DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
