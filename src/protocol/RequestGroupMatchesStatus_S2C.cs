/*
 * Protobuf-net contract RequestGroupMatchesStatus_S2C with one optional nested GroupMatchesItem
 * under tag 1, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"RequestGroupMatchesStatus_S2C")]
    [global::System.Serializable]
    public partial class RequestGroupMatchesStatus_S2C : global::ProtoBuf.IExtensible
    {
        public RequestGroupMatchesStatus_S2C(){}
        
        private GroupMatchesItem _matchItem;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Optional with a null default: a null matchItem writes nothing under tag 1, and a reader
        /// that finds no tag 1 leaves it null, so callers must handle null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GroupMatchesItem matchItem
        {
            get { return _matchItem; }
            set { _matchItem = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
