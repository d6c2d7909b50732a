/*
 * Protobuf-net contract GroupMatchesRefreshUsersCount_C2S with no declared fields; it serializes
 * to nothing unless unknown tags were kept.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"GroupMatchesRefreshUsersCount_C2S")]
    [global::System.Serializable]
    public partial class GroupMatchesRefreshUsersCount_C2S : global::ProtoBuf.IExtensible
    {
        public GroupMatchesRefreshUsersCount_C2S(){}
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the kept unknown tags, creating the store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
