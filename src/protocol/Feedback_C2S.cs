/*
 * Protobuf-net message carrying the sender's id, the feedback text and contact details as required
 * strings in fields 1 to 3.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Sends the user's feedback.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Feedback_C2S")]
    public class Feedback_C2S : IExtensible
    {
        private string _userId;
        /// <summary>
        /// The id is a string here, and IsRequired means protobuf-net writes it even when empty.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _feedbackContent;
        /// <summary>
        /// The text is sent as given; this type sets no length limit.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"feedbackContent", DataFormat = DataFormat.Default)]
        public string feedbackContent
        {
            get { return _feedbackContent; }
            set { _feedbackContent = value; }
        }
        private string _contactInfo;
        /// <summary>
        /// Required like the others, so the field is written even when the user gives no contact
        /// details.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"contactInfo", DataFormat = DataFormat.Default)]
        public string contactInfo
        {
            get { return _contactInfo; }
            set { _contactInfo = value; }
        }
        /// <summary>
        /// Protobuf-net keeps fields not declared in this contract here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
