/*
 * Serializable protobuf-net contract for a reply carrying reminder days, a time string and an
 * on/off flag. The days are repeated and the other two fields are required.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    /// <summary>
    /// The training reminder.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetTrainingReminder_S2C")]
    public class GetTrainingReminder_S2C : IExtensible
    {
        /// <summary>
        /// These are repeated, unpacked int values. Decoding appends into this readonly list, and
        /// nothing here checks their range or order.
        /// </summary>
        private readonly List<int> _days = new List<int>();
        [ProtoMember(1, Name=@"days", DataFormat = DataFormat.TwosComplement)]
        public List<int> days
        {
            get { return _days; }
        }
        private string _time;
        /// <summary>
        /// The time is a plain string with no format enforced by this class. Any parsing is left to
        /// the reader.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = DataFormat.Default)]
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        private bool _isReminder;
        /// <summary>
        /// Because this is required, false is still sent.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"isReminder", DataFormat = DataFormat.Default)]
        public bool isReminder
        {
            get { return _isReminder; }
            set { _isReminder = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
