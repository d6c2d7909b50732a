/*
 * Request with no fields, so a new instance serializes to an empty payload; unknown incoming
 * fields are kept in the extension object and written back on reserialize.
 */
using System;
using ProtoBuf;

/// <summary>
/// 称号达成请求
/// </summary>

namespace protocol
{
    [ProtoBuf.ProtoContract(Name = @"ReachAppellation_C2S")]
    [Serializable]
    public class ReachAppellation_C2S : global::ProtoBuf.IExtensible
    {
        public ReachAppellation_C2S() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
