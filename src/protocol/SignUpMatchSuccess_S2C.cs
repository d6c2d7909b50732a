/*
 * Protobuf-net contract SignUpMatchSuccess_S2C that wraps a single required GroupMatchesItem under
 * tag 1, plus an extension slot.
 */
namespace protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::ProtoBuf;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    
    [global::ProtoBuf.ProtoContract(Name = @"SignUpMatchSuccess_S2C")]
    [global::System.Serializable]
    public partial class SignUpMatchSuccess_S2C : global::ProtoBuf.IExtensible
    {
        public SignUpMatchSuccess_S2C(){}
        
        private GroupMatchesItem _item;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Encoded as a length-delimited GroupMatchesItem submessage; the field starts null until
        /// it is assigned or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GroupMatchesItem item
        {
            get { return _item; }
            set { _item = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
