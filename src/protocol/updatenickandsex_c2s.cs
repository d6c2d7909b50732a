/*
 * Request to update nickname, sex and age, and the server's result. The request marks all three as
 * required. The reply makes them optional beside a required success flag, so a reply can carry
 * only isSuccess when the other fields hold their defaults.
 */
using ProtoBuf;
using protocol;
using System;
using System.ComponentModel;

namespace protocol
{
	/// <summary>
	/// C2S客户端请求修改昵称和性别
	/// </summary>
	[ProtoContract(Name = @"UpdateNickAndSex_C2S")]
	[Serializable]
	public class UpdateNickAndSex_C2S : IExtensible
	{
		private string _nickname;
		[ProtoMember(1, IsRequired = true, Name = @"nickname", DataFormat = DataFormat.Default)]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		private int _sex;
		/// <summary>
		/// Sex travels as a plain int. The contract sets no allowed range, so both ends must share
		/// the meaning of each number.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private string _age;
		/// <summary>
		/// Age is a string here, not a number, just as in the reply's tag 4.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"age", DataFormat = DataFormat.Default)]
		public string age
		{
			get { return _age; }
			set { _age = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// S2C服务器返回修改昵称和性别结果
	/// </summary>
	[ProtoContract(Name = @"UpdateNickAndSex_S2C")]
	[Serializable]
	public class UpdateNickAndSex_S2C : IExtensible
	{
		private bool _isSuccess;
		[ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess; }
			set { _isSuccess = value; }
		}
		private string _nickname = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"nickname", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		private int _sex;
		/// <summary>
		/// With default 0, a sex of 0 is not written, and a reader missing tag 3 sees 0, so 0
		/// cannot be told apart from absent.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private string _age = string.Empty;
		/// <summary>
		/// The same rule applies to an empty default: an empty age is omitted and read back as "".
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"age", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string age
		{
			get { return _age; }
			set { _age = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
