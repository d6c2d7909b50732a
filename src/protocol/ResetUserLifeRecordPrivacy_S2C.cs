/*
 * Holds a required result flag and an optional ErrorCode in a protobuf-net message, with the same
 * field layout as RequestUnlockGameGrade_S2C.
 */
using LitJson;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"ResetUserLifeRecordPrivacy_S2C")]
    public class ResetUserLifeRecordPrivacy_S2C : IExtensible
    {
        private bool _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Because ERROR_TOKEN is the declared default, it is never written; a receiver cannot tell
        /// a sent ERROR_TOKEN from no code at all, since both read back as ERROR_TOKEN.
        /// </summary>
        private ErrorCode _code = ErrorCode.ERROR_TOKEN;
        [DefaultValue(ErrorCode.ERROR_TOKEN)]
        [ProtoMember(2, IsRequired = false, Name=@"code", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
