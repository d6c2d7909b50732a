/*
 * Serializable protobuf-net contract for a reply holding a repeated list of RankInfo rows and an
 * optional separate row for the current user.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace protocol
{
    /// <summary>
    /// One page of a ranking list and the user's own row.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RankList_S2C")]
    public class RankList_S2C : IExtensible
    {
        /// <summary>
        /// Decoding appends rows into this readonly list. An empty page encodes nothing for field
        /// 1, and row order is kept as written.
        /// </summary>
        private readonly List<RankInfo> _ranks = new List<RankInfo>();
        [ProtoMember(1, Name=@"ranks", DataFormat = DataFormat.Default)]
        public List<RankInfo> ranks
        {
            get { return _ranks; }
        }
        private RankInfo _currentUser = null;
        /// <summary>
        /// This stays null when field 2 is absent, so readers must not assume the user always has a
        /// row here.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"currentUser", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RankInfo currentUser
        {
            get { return _currentUser; }
            set { _currentUser = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
