/*
 * Serializable protobuf-net contract for one sign-in day. It holds a day number, two required
 * flags and a repeated list of CommonReward items. Because the flags are required, false values
 * are always written, so readers can tell a false flag from a missing one only by a decode
 * failure.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    /// <summary>
    /// One day of the seven-day sign-in.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SevenDaySignReward")]
    public class SevenDaySignReward : IExtensible
    {
        private int _day;
        /// <summary>
        /// The day is a plain int. This class does not check its range against seven entries or for
        /// duplicate days.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"day", DataFormat = DataFormat.TwosComplement)]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }
        private bool _isToday;
        /// <summary>
        /// Because this is required, false is written explicitly.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"isToday", DataFormat = DataFormat.Default)]
        public bool isToday
        {
            get { return _isToday; }
            set { _isToday = value; }
        }
        private bool _isReceive;
        /// <summary>
        /// This is also required. Nothing here stops both this flag and isToday from holding any
        /// combination.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"isReceive", DataFormat = DataFormat.Default)]
        public bool isReceive
        {
            get { return _isReceive; }
            set { _isReceive = value; }
        }
        private readonly List<CommonReward> _commonReward = new List<CommonReward>();
        /// <summary>
        /// Decoding appends rewards into this readonly list. An empty list sends no field 4
        /// entries, so a day may carry no rewards.
        /// </summary>
        [ProtoMember(4, Name=@"commonReward", DataFormat = DataFormat.Default)]
        public List<CommonReward> commonReward
        {
            get { return _commonReward; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
