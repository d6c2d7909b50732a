/*
 * Message pair for adding a friend. The client sends the target user id, and the server answers
 * with a success flag, an optional failure reason, the friend's info and an initiative flag. Both
 * types are protobuf-net contracts in which the tag numbers, not the property order, identify each
 * field on the wire. Each keeps an extension object, so fields it does not know are kept through a
 * round trip.
 */
using ProtoBuf;
using protocol;
using System;
using System.ComponentModel;

namespace protocol
{
	/// <summary>
	/// 添加好友
	/// </summary>
	[ProtoContract(Name = @"AddFriend_C2S")]
	[Serializable]
	public class AddFriend_C2S : IExtensible
	{
		private string _friendUserId;
		/// <summary>
		/// Tag 1 is required, so the id is written on every serialize, and both ends must use this
		/// same tag number.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"friendUserId", DataFormat = DataFormat.Default)]
		public string friendUserId
		{
			get { return _friendUserId; }
			set { _friendUserId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 添加好友回复
	/// </summary>
	[ProtoContract(Name = @"AddFriend_S2C")]
	[Serializable]
	public class AddFriend_S2C : IExtensible
	{
		private bool _isSuccess;
		[ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess; }
			set { _isSuccess = value; }
		}
		/// <summary>
		/// This is optional with default "". An empty reason is left off the wire, and a reader
		/// that gets no tag 2 keeps this empty initializer instead of null.
		/// </summary>
		private string _failReason = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"failReason", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string failReason
		{
			get { return _failReason; }
			set { _failReason = value; }
		}
		private FriendlyInfo _friendlyInfo = null;
		[ProtoMember(3, IsRequired = false, Name = @"friendlyInfo", DataFormat = DataFormat.Default)]
		[DefaultValue((string)null)]
		public FriendlyInfo friendlyInfo
		{
			get { return _friendlyInfo; }
			set { _friendlyInfo = value; }
		}
		private bool _isInitiative;
		[ProtoMember(4, IsRequired = true, Name = @"isInitiative", DataFormat = DataFormat.Default)]
		public bool isInitiative
		{
			get { return _isInitiative; }
			set { _isInitiative = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
