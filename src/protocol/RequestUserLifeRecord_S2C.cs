/*
 * Wraps a single field, a list of UserLifeRecord entries, in a protobuf-net message; each entry is
 * written as its own tag-1 sub-message.
 */
using LitJson;
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"RequestUserLifeRecord_S2C")]
    public class RequestUserLifeRecord_S2C : IExtensible
    {
        /// <summary>
        /// No setter: the deserializer appends into this list, and with no records nothing is
        /// written, so readers see an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UserLifeRecord> _records = new global::System.Collections.Generic.List<UserLifeRecord>();
        [ProtoMember(1, Name=@"records", DataFormat = DataFormat.Default)]
        public List<UserLifeRecord> records
        {
            get { return _records; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
