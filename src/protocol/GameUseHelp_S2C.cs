/*
 * Protobuf-net contract GameUseHelp_S2C carrying isSuccess, a HelpType with its remainTime, and an
 * optional next HelpType with its own remaining time. Each optional field relies on its field
 * initializer matching its DefaultValue attribute. That way, an omitted tag decodes to the same
 * value the writer skipped.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GameUseHelp_S2C")]
    [global::System.Serializable]
    public partial class GameUseHelp_S2C : global::ProtoBuf.IExtensible
    {
        public GameUseHelp_S2C(){}
        
        private bool _isSuccess;
        private HelpType _helpType;
        private int _remainTime;
        /// <summary>
        /// Starts at HelpType.FREE, the value the DefaultValue attribute names. A writer holding
        /// FREE skips tag 4, and this initializer is what gives a reader FREE back when tag 4 is
        /// absent.
        /// </summary>
        private HelpType _nextHelpType = HelpType.FREE;
        private int _nextRemainTime;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        /// <summary>
        /// The enum is sent as the varint of its underlying integer; because the field is required,
        /// it is written even when it equals the enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"helpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public HelpType helpType
        {
            get { return _helpType; }
            set { _helpType = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }
        /// <summary>
        /// If this default were changed without changing the initializer above, an omitted tag 4
        /// would decode to a different value than the writer held.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nextHelpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(HelpType.FREE)]
        public HelpType nextHelpType
        {
            get { return _nextHelpType; }
            set { _nextHelpType = value; }
        }
        /// <summary>
        /// Optional with a default of 0: a value of 0 is never written, and an absent tag 5 reads
        /// back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nextRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nextRemainTime
        {
            get { return _nextRemainTime; }
            set { _nextRemainTime = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
