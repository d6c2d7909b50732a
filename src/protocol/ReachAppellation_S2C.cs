/*
 * Reply carrying a success flag and a title id, both required and so present on every message,
 * false and 0 included.
 */
using System;
using ProtoBuf;

/// <summary>
/// 称号达成返回
/// </summary>

namespace protocol
{
    [ProtoBuf.ProtoContract(Name = @"ReachAppellation_S2C")]
    [Serializable]
    public class ReachAppellation_S2C : global::ProtoBuf.IExtensible
    {
        public ReachAppellation_S2C() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private int _appellationId;
        /// <summary>
        /// Written as a varint under tag 2; the id is a signed int, so both positive and negative
        /// values round-trip.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"appellationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int appellationId
        {
            get { return _appellationId; }
            set { _appellationId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
