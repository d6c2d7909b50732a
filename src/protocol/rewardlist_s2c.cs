/*
 * Server message carrying a titled list of rewards, with a reward type and string parameters for
 * the title.
 */
using ProtoBuf;
using protocol;
using System;
using System.Collections.Generic;

namespace protocol
{
	/// <summary>
	/// 奖励列表
	/// </summary>
	[ProtoContract(Name = @"RewardList_S2C")]
	[Serializable]
	public class RewardList_S2C : IExtensible
	{
		/// <summary>
		/// This field is declared first but numbered 2. protobuf-net orders and matches fields by
		/// tag, so declaration order has no effect on the encoding.
		/// </summary>
		private readonly List<CommonReward> _reward = new List<CommonReward>();
		[ProtoMember(2, Name = @"reward", DataFormat = DataFormat.Default)]
		public List<CommonReward> reward
		{
			get { return _reward; }
		}

		private string _title;
		[ProtoMember(1, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		private RewardType _rewardType;
		[ProtoMember(3, IsRequired = true, Name = @"rewardType", DataFormat = DataFormat.TwosComplement)]
		public RewardType rewardType
		{
			get { return _rewardType; }
			set { _rewardType = value; }
		}
		/// <summary>
		/// Repeated strings, filled by adding during decode. Each item is a separate
		/// length-delimited entry under tag 4.
		/// </summary>
		private readonly List<string> _titleParam = new List<string>();
		[ProtoMember(4, Name = @"titleParam", DataFormat = DataFormat.Default)]
		public List<string> titleParam
		{
			get { return _titleParam; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
