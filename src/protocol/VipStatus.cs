/*
 * Pairs a level number with a flag as a small protobuf-net message. Both members are required, so
 * even level 0 and false are written; for example, lv 3 with isReceive true encodes as 08 03 10
 * 01.
 */
using ProtoBuf;
using System;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"VipStatus")]
    public class VipStatus : IExtensible
    {
        private int _lv;
        [ProtoMember(1, IsRequired = true, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        public int lv 
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private bool _isReceive;
        [ProtoMember(2, IsRequired = true, Name = @"isReceive", DataFormat = DataFormat.Default)]
        public bool isReceive 
        {
            get { return _isReceive; }
            set { _isReceive = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
