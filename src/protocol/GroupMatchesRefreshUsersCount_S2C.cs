/*
 * Protobuf-net contract GroupMatchesRefreshUsersCount_S2C holding one repeated list of
 * GroupMatchesItemSimple entries under tag 1, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GroupMatchesRefreshUsersCount_S2C")]
    [global::System.Serializable]
    public partial class GroupMatchesRefreshUsersCount_S2C : global::ProtoBuf.IExtensible
    {
        public GroupMatchesRefreshUsersCount_S2C(){}
        
        /// <summary>
        /// Readonly and initialized with the instance, so it is never null; entries are added to
        /// it, never assigned over it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GroupMatchesItemSimple> _groupMatchList = new global::System.Collections.Generic.List<GroupMatchesItemSimple>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// An empty list writes nothing. On read, each tag-1 submessage appends one
        /// GroupMatchesItemSimple, so reading into a reused instance keeps the old entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"groupMatchList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GroupMatchesItemSimple> groupMatchList
        {
            get { return _groupMatchList; }
        }
  
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
