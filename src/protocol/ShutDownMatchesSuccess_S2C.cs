/*
 * Protobuf-net contract ShutDownMatchesSuccess_S2C with no declared fields; it encodes to nothing
 * unless unknown tags were kept.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"ShutDownMatchesSuccess_S2C")]
    [global::System.Serializable]
    public partial class ShutDownMatchesSuccess_S2C : global::ProtoBuf.IExtensible
    {
        public ShutDownMatchesSuccess_S2C(){}
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Stores any tags read on this fieldless message, creating the store only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
