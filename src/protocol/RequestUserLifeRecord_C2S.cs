/*
 * Describes a paged request as a protobuf-net message: currentPage and limit are required ints,
 * and userId is an optional string.
 */
using LitJson;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"RequestUserLifeRecord_C2S")]
    public class RequestUserLifeRecord_C2S : IExtensible
    {
        private int _currentPage;
        [ProtoMember(1, IsRequired = true, Name=@"currentPage", DataFormat = DataFormat.TwosComplement)]
        public int currentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }
        private int _limit;
        [ProtoMember(2, IsRequired = true, Name=@"limit", DataFormat = DataFormat.TwosComplement)]
        public int limit
        {
            get { return _limit; }
            set { _limit = value; }
        }
        /// <summary>
        /// Initialized to the empty string to match DefaultValue(""): an empty userId is not
        /// written, and a missing tag 3 reads back as empty rather than null. A null value is also
        /// skipped, so null and empty look the same to a receiver.
        /// </summary>
        private string _userId = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
