/*
 * Serializable protobuf-net contract for a rankings page request. It names a ranking by id and
 * type and selects a page by number and size. All four fields are required, so each is written
 * even when zero.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Requests one page of a ranking list.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RankList_C2S")]
    public class RankList_C2S : IExtensible
    {
        private int _rankId;
        /// <summary>
        /// The ranking id is a plain integer, and this class assigns no meaning to its values.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"rankId", DataFormat = DataFormat.TwosComplement)]
        public int rankId
        {
            get { return _rankId; }
            set { _rankId = value; }
        }
        private RankType _rankType;
        /// <summary>
        /// The enum is written as its numeric value.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"rankType", DataFormat = DataFormat.TwosComplement)]
        public RankType rankType
        {
            get { return _rankType; }
            set { _rankType = value; }
        }
        private int _page;
        /// <summary>
        /// Nothing in this class checks the sign or base of the page number. Whether the first page
        /// is 0 or 1 depends on the reader.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"page", DataFormat = DataFormat.TwosComplement)]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
        private int _pageCount;
        /// <summary>
        /// Nothing in this class checks the page size either. A value of 0 is still sent because
        /// the field is required.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"pageCount", DataFormat = DataFormat.TwosComplement)]
        public int pageCount
        {
            get { return _pageCount; }
            set { _pageCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
