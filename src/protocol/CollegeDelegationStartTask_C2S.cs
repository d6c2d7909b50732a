/*
 * Protobuf-net contract CollegeDelegationStartTask_C2S with a single required taskId under tag 1,
 * plus an extension slot that keeps unknown tags.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"CollegeDelegationStartTask_C2S")]
    [global::System.Serializable]
    public partial class CollegeDelegationStartTask_C2S : global::ProtoBuf.IExtensible
    {
        public CollegeDelegationStartTask_C2S(){}
        
        private int _taskId;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so a taskId of 0 is still written as a varint rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Creates the extension store only on demand, when createIfMissing is true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
