/*
 * Query and answer on whether to run the novice guide. The request is empty, and the reply holds
 * one required flag under tag 1.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// 是否要进行新手引导
	/// </summary>
	[ProtoContract(Name = @"NoviceGuideIsPlay_C2S")]
	[Serializable]
	public class NoviceGuideIsPlay_C2S : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 进行新手引导
	/// </summary>
	[ProtoContract(Name = @"NoviceGuideIsPlay_S2C")]
	[Serializable]
	public class NoviceGuideIsPlay_S2C : IExtensible
	{
		private bool _isPlay;
		/// <summary>
		/// Being required, a false isPlay is written explicitly rather than left for the reader to
		/// infer from absence.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"isPlay", DataFormat = DataFormat.Default)]
		public bool isPlay
		{
			get { return _isPlay; }
			set { _isPlay = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
