/*
 * Empty protobuf-net message the client sends when the novice guide finishes; it has no fields
 * beyond extension storage for unknown data.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// 新手指引完成
	/// </summary>
	[ProtoContract(Name = @"NoviceGuideFinish_C2S")]
	[Serializable]
	public class NoviceGuideFinish_C2S : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
