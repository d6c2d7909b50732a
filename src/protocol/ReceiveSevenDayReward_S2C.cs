/*
 * Protobuf-net contract ReceiveSevenDayReward_S2C holding a required isSuccess flag and two
 * separate CommonReward lists, mainReward under tag 2 and extraReward under tag 3.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"ReceiveSevenDayReward_S2C")]
    [global::System.Serializable]
    public partial class ReceiveSevenDayReward_S2C : global::ProtoBuf.IExtensible
    {
        public ReceiveSevenDayReward_S2C(){}
        
        private bool _isSuccess;
        /// <summary>
        /// Only the tag number keeps this list apart from the extra list, since both hold
        /// CommonReward. Swapping tags 2 and 3 would move entries between the lists for a peer
        /// using the old layout.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonReward> _mainReward = new global::System.Collections.Generic.List<CommonReward>();
        private readonly global::System.Collections.Generic.List<CommonReward> _extraReward = new global::System.Collections.Generic.List<CommonReward>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so false is still written explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        /// <summary>
        /// An empty list writes nothing; on read, each tag-2 entry is appended here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"mainReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> mainReward
        {
            get { return _mainReward; }
        }
  
        [global::ProtoBuf.ProtoMember(3, Name=@"extraReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonReward> extraReward
        {
            get { return _extraReward; }
        }
  
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
