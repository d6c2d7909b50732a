/*
 * Client upload message pairing a file name with the file's raw bytes, both of them required.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [ProtoBuf.ProtoContract(Name = @"SharePicStore_C2S")]
    [Serializable]
    public class SharePicStore_C2S : global::ProtoBuf.IExtensible
    {
        public SharePicStore_C2S() { }

        private string _fileName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"fileName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private byte[] _fileBytes;
        /// <summary>
        /// The whole array is written as one length-delimited tag-2 field, so the message grows by
        /// the file's size plus a short length prefix; the setter keeps the array reference it is
        /// given without copying it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"fileBytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] fileBytes
        {
            get { return _fileBytes; }
            set { _fileBytes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
