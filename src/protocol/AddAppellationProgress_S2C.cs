/*
 * Server reply to the progress request, carrying a success flag and a double progress value, both
 * of which are marked required and so written on every send.
 */
using System;
using ProtoBuf;

/// <summary>
/// 增加成就进度返回
/// </summary>

namespace protocol
{
    [ProtoBuf.ProtoContract(Name = @"AddAppellationProgress_S2C")]
    [Serializable]
    public class AddAppellationProgress_S2C : global::ProtoBuf.IExtensible
    {
        public AddAppellationProgress_S2C() { }

        private bool _isSuccess;
        /// <summary>
        /// Tag 1 is written even when false, so the receiver always gets an explicit flag rather
        /// than an omitted field.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private double _process;
        /// <summary>
        /// Tag 3 comes right after tag 1 here; fields are identified on the wire by these numbers,
        /// not by declaration order or name.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double process
        {
            get { return _process; }
            set { _process = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
