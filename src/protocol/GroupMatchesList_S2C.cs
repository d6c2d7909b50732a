/*
 * Protobuf-net contract GroupMatchesList_S2C that wraps one repeated field of GroupMatchesItem
 * entries under tag 1, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GroupMatchesList_S2C")]
    [global::System.Serializable]
    public partial class GroupMatchesList_S2C : global::ProtoBuf.IExtensible
    {
        public GroupMatchesList_S2C(){}
        
        /// <summary>
        /// Readonly and created with the instance, so the property below never returns null;
        /// callers and the deserializer add to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GroupMatchesItem> _groupMatchesList = new global::System.Collections.Generic.List<GroupMatchesItem>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// With zero items nothing is written and a reader gets an empty list; with three items,
        /// three tag-1 submessages are written in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"groupMatchesList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GroupMatchesItem> groupMatchesList
        {
            get { return _groupMatchesList; }
        }
  
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
