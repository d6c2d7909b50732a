/*
 * Request and reply for a paged friend list. The client gives a page number, a page size, a friend
 * type and a tab type. The server sends back the type, the tab and the page along with the list
 * entries and an online count.
 */
using ProtoBuf;
using protocol;
using System;
using System.Collections.Generic;

namespace protocol
{
	/// <summary>
	/// -请求获取好友列表
	/// </summary>
	[ProtoContract(Name = @"GetFriendlyList_C2S")]
	[Serializable]
	public class GetFriendlyList_C2S : IExtensible
	{
		private int _currentPage;
		/// <summary>
		/// TwosComplement encodes the int as a plain varint, so a small positive page number takes
		/// one byte while a negative value takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"currentPage", DataFormat = DataFormat.TwosComplement)]
		public int currentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}
		private int _limit;
		[ProtoMember(2, IsRequired = true, Name = @"limit", DataFormat = DataFormat.TwosComplement)]
		public int limit
		{
			get { return _limit; }
			set { _limit = value; }
		}
		private FriendlyType _type;
		/// <summary>
		/// Enums go over the wire as their integer values, so renumbering a member of FriendlyType
		/// breaks compatibility with the other end.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		public FriendlyType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private FriendlyTabType _friendlyTabType;
		[ProtoMember(4, IsRequired = true, Name = @"friendlyTabType", DataFormat = DataFormat.TwosComplement)]
		public FriendlyTabType friendlyTabType
		{
			get { return _friendlyTabType; }
			set { _friendlyTabType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// -返回好友列表
	/// </summary>
	[ProtoContract(Name = @"GetFriendlyList_S2C")]
	[Serializable]
	public class GetFriendlyList_S2C : IExtensible
	{
		/// <summary>
		/// This repeated field has no setter. protobuf-net fills the list created here by adding
		/// each decoded item, and an empty list writes nothing under tag 1.
		/// </summary>
		private readonly List<FriendlyInfo> _friendlyInfoList = new List<FriendlyInfo>();
		[ProtoMember(1, Name = @"friendlyInfoList", DataFormat = DataFormat.Default)]
		public List<FriendlyInfo> friendlyInfoList
		{
			get { return _friendlyInfoList; }
		}

		private FriendlyType _type;
		[ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		public FriendlyType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private FriendlyTabType _friendlyTabType;
		[ProtoMember(3, IsRequired = true, Name = @"friendlyTabType", DataFormat = DataFormat.TwosComplement)]
		public FriendlyTabType friendlyTabType
		{
			get { return _friendlyTabType; }
			set { _friendlyTabType = value; }
		}
		private int _currentPage;
		[ProtoMember(4, IsRequired = true, Name = @"currentPage", DataFormat = DataFormat.TwosComplement)]
		public int currentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}
		private int _onlineNum;
		/// <summary>
		/// Because the field is required, an online count of zero is still written rather than left
		/// out.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"onlineNum", DataFormat = DataFormat.TwosComplement)]
		public int onlineNum
		{
			get { return _onlineNum; }
			set { _onlineNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
