/*
 * Serializable protobuf-net contract that reports one page name in a single required string field.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Reports the page the player opened.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PlayerTrack_C2S")]
    public class PlayerTrack_C2S : IExtensible
    {
        private string _pageName;
        /// <summary>
        /// The name is sent as given, and nothing in this class checks it against a fixed set of
        /// pages.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"pageName", DataFormat = DataFormat.Default)]
        public string pageName
        {
            get { return _pageName; }
            set { _pageName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
