/*
 * Carries a help kind, its count and an optional consumption number as a protobuf-net message.
 * Each property is a plain wrapper over a private field and is serialized by its tag.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GameHelpModel")]
    public class GameHelpModel : IExtensible
    {
        private HelpType _HelpType;
        /// <summary>
        /// HelpType is written as its integer value in varint form. Tags 1 and 2 are required and
        /// are always sent.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"HelpType", DataFormat = DataFormat.TwosComplement)]
        public HelpType HelpType
        {
            get { return _HelpType; }
            set { _HelpType = value; }
        }
        private int _HelpCount;
        [ProtoMember(2, IsRequired = true, Name = @"HelpCount", DataFormat = DataFormat.TwosComplement)]
        public int HelpCount 
        {
            get { return _HelpCount; }
            set { _HelpCount = value; }
        }
        private int _HelpConsumeNum;
        /// <summary>
        /// A value of 0 is left off the wire, and 0 is also what the field holds when tag 3 is
        /// absent.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"HelpConsumeNum", DataFormat = DataFormat.TwosComplement)]
        public int HelpConsumeNum
        {
            get { return _HelpConsumeNum; }
            set { _HelpConsumeNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
