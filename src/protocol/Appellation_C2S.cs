/*
 * Request with no fields, so a new instance serializes to an empty payload; unknown incoming
 * fields are kept in the extension object and written back out if the instance is serialized
 * again.
 */
using System;
using ProtoBuf;

/// <summary>
/// 查看称号信息请求
/// </summary>

namespace protocol
{
    [ProtoBuf.ProtoContract(Name = @"Appellation_C2S")]
    [Serializable]
    public class Appellation_C2S : global::ProtoBuf.IExtensible
    {
        public Appellation_C2S() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
