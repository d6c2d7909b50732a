/*
 * Client-to-server protobuf-net message carrying one integer id; the parameterless constructor
 * lets the serializer create an instance before it fills fields by tag.
 */
using System;
using ProtoBuf;

/// <summary>
/// 增加成就进度
/// </summary>

namespace protocol
{
    [ProtoBuf.ProtoContract(Name = @"AddAppellationProgress_C2S")]
    [Serializable]
    public class AddAppellationProgress_C2S : global::ProtoBuf.IExtensible
    {
        public AddAppellationProgress_C2S() { }

        private int _applicationId;
        /// <summary>
        /// Required tag 1, so the value is written even when it is 0, and TwosComplement encodes it
        /// as a plain varint.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"applicationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int applicationId
        {
            get { return _applicationId; }
            set { _applicationId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
