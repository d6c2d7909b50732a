/*
 * Carries only a match id and a user count, both required varint ints at tags 1 and 2. These
 * mirror the first two tags of GroupMatchesItem, so the bytes of a full item decode into this
 * class, with the other tags kept in the extension store.
 */
using ProtoBuf;
using System;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GroupMatchesItemSimple")]
    public class GroupMatchesItemSimple : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id 
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _userCount;
        [ProtoMember(2, IsRequired = true, Name = @"userCount", DataFormat = DataFormat.TwosComplement)]
        public int userCount 
        {
            get { return _userCount; }
            set { _userCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
