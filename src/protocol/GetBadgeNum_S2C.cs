/*
 * Reply carrying a single unsigned 64-bit count.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"GetBadgeNum_S2C")]
    [Serializable]
    public class GetBadgeNum_S2C : global::ProtoBuf.IExtensible
    {
        public GetBadgeNum_S2C() { }

        private ulong _num;
        /// <summary>
        /// Required ulong under tag 1, written as an unsigned varint, so counts up to 2^64-1 fit
        /// and a count of 0 is still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong num
        {
            get { return _num; }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
