/*
 * Sign-in status check: the client sends an empty request, and the server replies with whether the
 * user has signed in.
 */
using ProtoBuf;
using protocol;
using System;
using System.ComponentModel;

namespace protocol
{
	/// <summary>
	/// 请求签到状态协议
	/// </summary>
	[ProtoContract(Name = @"RequestSignStatus_C2S")]
	[Serializable]
	public class RequestSignStatus_C2S : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 返回签到状态协议
	/// </summary>
	[ProtoContract(Name = @"RequestSignStatus_S2C")]
	[Serializable]
	public class RequestSignStatus_S2C : IExtensible
	{
		/// <summary>
		/// This is optional with default false. A false value is left off the wire, and a reader
		/// with no tag 1 keeps false, so absence and false read the same.
		/// </summary>
		private bool _hasSign = false;
		[ProtoMember(1, IsRequired = false, Name = @"hasSign", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool hasSign
		{
			get { return _hasSign; }
			set { _hasSign = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
