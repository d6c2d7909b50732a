/*
 * Protobuf-net message with the online and total friend counts for one FriendlyType, all three
 * fields required.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Online and total friend counts of one friend kind.
    /// </summary>
    [Serializable, ProtoContract(Name=@"FriendOnlineNum")]
    public class FriendOnlineNum : IExtensible
    {
        private FriendlyType _friendlyType;
        /// <summary>
        /// The enum goes on the wire as its integer value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"friendlyType", DataFormat = DataFormat.TwosComplement)]
        public FriendlyType friendlyType
        {
            get { return _friendlyType; }
            set { _friendlyType = value; }
        }
        private int _onlineNum;
        /// <summary>
        /// Nothing here ties onlineNum to sumNum; both are kept as received.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"onlineNum", DataFormat = DataFormat.TwosComplement)]
        public int onlineNum
        {
            get { return _onlineNum; }
            set { _onlineNum = value; }
        }
        private int _sumNum;
        /// <summary>
        /// sumNum is the total for this friendlyType only, not across kinds.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"sumNum", DataFormat = DataFormat.TwosComplement)]
        public int sumNum
        {
            get { return _sumNum; }
            set { _sumNum = value; }
        }
        /// <summary>
        /// Protobuf-net keeps fields not declared in this contract here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
