/*
 * Serializable protobuf-net contract for a reply holding a repeated list of GameInfo messages and
 * a required flag.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    /// <summary>
    /// The games of one brain ability.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetGameInfoList_S2C")]
    public class GetGameInfoList_S2C : IExtensible
    {
        /// <summary>
        /// The list is readonly and has only a getter, so decoding appends entries into this
        /// instance and callers add to it rather than replace it. An empty list writes nothing for
        /// field 1.
        /// </summary>
        private readonly List<GameInfo> _gameInfo = new List<GameInfo>();
        [ProtoMember(1, Name=@"gameInfo", DataFormat = DataFormat.Default)]
        public List<GameInfo> gameInfo
        {
            get { return _gameInfo; }
        }
        private bool _isAllRecord;
        /// <summary>
        /// Because this is required, false is written explicitly instead of being omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"isAllRecord", DataFormat = DataFormat.Default)]
        public bool isAllRecord
        {
            get { return _isAllRecord; }
            set { _isAllRecord = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
