/*
 * Server reply describing title state: current and next AppellationAndBuff entries, repeated
 * condition and reward lists, a cost id and amount, a progress value and two end-state flags.
 * protobuf-net fills it by tag number, and the scalar and nested members are required and written
 * on every send. The two lists are repeated fields that write nothing when they are empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 称号信息返回
/// </summary>

namespace protocol
{
    [ProtoBuf.ProtoContract(Name = @"Appellation_S2C")]
    [Serializable]
    public class Appellation_S2C : global::ProtoBuf.IExtensible
    {
        public Appellation_S2C() { }

        private AppellationAndBuff _current;
        /// <summary>
        /// Tags 1 and 2 hold nested AppellationAndBuff messages, and their backing fields start as
        /// null until they are assigned or filled from the wire, so code reading a freshly
        /// constructed instance must check them.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"current", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AppellationAndBuff current
        {
            get { return _current; }
            set { _current = value; }
        }
        private AppellationAndBuff _next;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"next", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AppellationAndBuff next
        {
            get { return _next; }
            set { _next = value; }
        }
        /// <summary>
        /// Readonly list with only a getter: protobuf-net appends each decoded tag-3 element to
        /// this existing instance, so callers add to it instead of replacing it, and an empty list
        /// puts nothing on the wire.
        /// </summary>
        private readonly List<AppellationCondition> _appellationCondition = new List<AppellationCondition>();
        [ProtoBuf.ProtoMember(3, Name = @"appellationCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AppellationCondition> appellationCondition
        {
            get { return _appellationCondition; }
        }

        private readonly List<CommonReward> _CommonReward = new List<CommonReward>();
        [ProtoBuf.ProtoMember(4, Name = @"CommonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> CommonReward
        {
            get { return _CommonReward; }
        }

        private int _costId;
        /// <summary>
        /// costId and costNum travel as a pair under tags 5 and 6, each as a varint, and a value of
        /// 0 is still sent because both are required.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"costId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costId
        {
            get { return _costId; }
            set { _costId = value; }
        }
        private int _costNum;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"costNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costNum
        {
            get { return _costNum; }
            set { _costNum = value; }
        }
        private double _process;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double process
        {
            get { return _process; }
            set { _process = value; }
        }
        private bool _isLast;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"isLast", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isLast
        {
            get { return _isLast; }
            set { _isLast = value; }
        }

        /// <summary>
        /// Tags 8 and 9 carry separate flags, and both are always sent, so false arrives explicitly
        /// rather than by omission.
        /// </summary>
        private bool _isMaxLv;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"isMaxLv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMaxLv
        {
            get { return _isMaxLv; }
            set { _isMaxLv = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
