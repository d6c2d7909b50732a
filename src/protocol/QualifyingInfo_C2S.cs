/*
 * Request with no fields, so a new instance serializes to an empty payload; unknown incoming
 * fields are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"QualifyingInfo_C2S")]
    [Serializable]
    public class QualifyingInfo_C2S : global::ProtoBuf.IExtensible {
        public QualifyingInfo_C2S() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
