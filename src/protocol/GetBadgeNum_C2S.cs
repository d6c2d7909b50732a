/*
 * Request with no fields, so it serializes to an empty payload and the message type alone carries
 * the query; unknown received fields go to the extension object.
 */
using System;
using ProtoBuf;

namespace protocol
{    
    [global::ProtoBuf.ProtoContract(Name = @"GetBadgeNum_C2S")]
    [Serializable]
    public class GetBadgeNum_C2S : global::ProtoBuf.IExtensible
    {
        public GetBadgeNum_C2S() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
