/*
 * Empty protobuf-net message the client sends to report that a game ended; it carries no fields,
 * only storage for unknown extension data.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// 向服务器报告结束计数
	/// </summary>
	[ProtoContract(Name = @"GameOverSuccess_C2S")]
	[Serializable]
	public class GameOverSuccess_C2S : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
