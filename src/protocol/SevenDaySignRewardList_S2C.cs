/*
 * Protobuf-net contract SevenDaySignRewardList_S2C that wraps a repeated list of
 * SevenDaySignReward entries under tag 1, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"SevenDaySignRewardList_S2C")]
    [global::System.Serializable]
    public partial class SevenDaySignRewardList_S2C : global::ProtoBuf.IExtensible
    {
        public SevenDaySignRewardList_S2C(){}
        
        /// <summary>
        /// Readonly and created with the instance, so the list is never null and is filled in
        /// place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SevenDaySignReward> _sevenDaySignRewards = new global::System.Collections.Generic.List<SevenDaySignReward>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// An empty list writes nothing. On read, each tag-1 submessage appends one entry in wire
        /// order, so a reused instance keeps its earlier entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"sevenDaySignRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SevenDaySignReward> sevenDaySignRewards
        {
            get { return _sevenDaySignRewards; }
        }
  
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
