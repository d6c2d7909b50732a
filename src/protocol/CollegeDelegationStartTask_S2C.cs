/*
 * Carries a success flag and a task id as a protobuf-net message, serialized by tag number rather
 * than by property name. Both fields are required, so each is written even when it is false or
 * zero.
 */
using LitJson;
using ProtoBuf;
using System;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"CollegeDelegationStartTask_S2C")]
    public class CollegeDelegationStartTask_S2C : IExtensible
    {
        private bool _isSuccess;
        [ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private int _taskId;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a non-negative id stays short and a
        /// negative one costs ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"taskId", DataFormat = DataFormat.TwosComplement)]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
