/*
 * Protobuf-net request that reports a position. Longitude and latitude are strings (tags 1 and 2),
 * province and city are names (tags 3 and 4), and the city code is a number (tag 5). All five are
 * marked required. Because the coordinates travel as text, their precision and number format are
 * whatever the sender writes, and nothing here parses them.
 */
using ProtoBuf;
using System;
namespace protocol
{
    /// <summary>
    /// Reports the user's location.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UserPosUpdate_C2S")]
    public class UserPosUpdate_C2S : IExtensible
    {
        private string _longitude;
        [ProtoMember(1, IsRequired = true, Name=@"longitude", DataFormat = DataFormat.Default)]
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        private string _latitude;
        [ProtoMember(2, IsRequired = true, Name=@"latitude", DataFormat = DataFormat.Default)]
        public string latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }
        private string _province;
        [ProtoMember(3, IsRequired = true, Name=@"province", DataFormat = DataFormat.Default)]
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }
        private string _city;
        [ProtoMember(4, IsRequired = true, Name=@"city", DataFormat = DataFormat.Default)]
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        /// <summary>
        /// The city code is encoded as a varint, so small positive codes take one or two bytes
        /// while a negative code would take ten.
        /// </summary>
        private int _cityCode;
        [ProtoMember(5, IsRequired = true, Name=@"cityCode", DataFormat = DataFormat.TwosComplement)]
        public int cityCode
        {
            get { return _cityCode; }
            set { _cityCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
