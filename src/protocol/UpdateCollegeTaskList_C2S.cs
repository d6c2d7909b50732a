/*
 * Client request carrying one optional integer, length.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"UpdateCollegeTaskList_C2S")]
    [Serializable]
    public class UpdateCollegeTaskList_C2S : global::ProtoBuf.IExtensible
    {
        public UpdateCollegeTaskList_C2S() { }

        private int _length;
        /// <summary>
        /// IsRequired false with DefaultValue 0: a length of 0 is omitted, leaving an empty body
        /// that decodes back to 0, while a length of 5 is written as tag 1 with varint 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int length
        {
            get { return _length; }
            set { _length = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
