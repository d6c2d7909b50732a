/*
 * Holds a required result flag and an optional ErrorCode in a protobuf-net message.
 */
using LitJson;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"RequestUnlockGameGrade_S2C")]
    public class RequestUnlockGameGrade_S2C : IExtensible
    {
        private bool _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue must name the same value: protobuf-net skips writing
        /// code when it equals ERROR_TOKEN, and a reader that finds no tag 2 keeps the initializer,
        /// so the two sides agree only while these match.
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
