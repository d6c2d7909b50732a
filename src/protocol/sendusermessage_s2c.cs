/*
 * Server push wrapping a single UserMessage as a required embedded message under tag 1. The field
 * stays null until it is set or decoded.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// 发送短信通知消息
	/// </summary>
	[ProtoContract(Name = @"SendUserMessage_S2C")]
	[Serializable]
	public class SendUserMessage_S2C : IExtensible
	{
		private UserMessage _userMessage;
		[ProtoMember(1, IsRequired = true, Name = @"userMessage", DataFormat = DataFormat.Default)]
		public UserMessage userMessage
		{
			get { return _userMessage; }
			set { _userMessage = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
