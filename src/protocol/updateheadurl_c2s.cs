/*
 * Request to change the user's avatar, and the server's reply with the resulting URL. The request
 * can carry a URL, a byte array and a file name, all optional, so unset ones are left off the
 * wire. The reply holds only the URL.
 */
using ProtoBuf;
using protocol;
using System;
using System.ComponentModel;

namespace protocol
{
	/// <summary>
	/// C2S客户端请求修改用户头像地址
	/// </summary>
	[ProtoContract(Name = @"UpdateHeadUrl_C2S")]
	[Serializable]
	public class UpdateHeadUrl_C2S : IExtensible
	{
		/// <summary>
		/// With an empty string default, an empty URL is not written, and a reader without tag 1
		/// keeps "" rather than null.
		/// </summary>
		private string _headUrl = string.Empty;
		[ProtoMember(1, IsRequired = false, Name = @"headUrl", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string headUrl
		{
			get { return _headUrl; }
			set { _headUrl = value; }
		}
		/// <summary>
		/// A null array is skipped on write. The bytes go as one length-delimited field, so the
		/// whole payload is held in memory in this message.
		/// </summary>
		private byte[] _userHeadUrlBytes = null;
		[ProtoMember(2, IsRequired = false, Name = @"userHeadUrlBytes", DataFormat = DataFormat.Default)]
		[DefaultValue((string)null)]
		public byte[] userHeadUrlBytes
		{
			get { return _userHeadUrlBytes; }
			set { _userHeadUrlBytes = value; }
		}
		private string _fileName = string.Empty;
		[ProtoMember(3, IsRequired = false, Name = @"fileName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string fileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// S2C服务器返回修改用户头像地址
	/// </summary>
	[ProtoContract(Name = @"UpdateHeadUrl_S2C")]
	[Serializable]
	public class UpdateHeadUrl_S2C : IExtensible
	{
		/// <summary>
		/// The same default rule applies in the reply: an absent tag 1 leaves headUrl as "".
		/// </summary>
		private string _headUrl = string.Empty;
		[ProtoMember(1, IsRequired = false, Name = @"headUrl", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string headUrl
		{
			get { return _headUrl; }
			set { _headUrl = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
