/*
 * Empty server-to-client protobuf-net message saying that power is already full; it keeps only
 * extension storage for unknown fields.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// 体力已经满呦
	/// </summary>
	[ProtoContract(Name = @"PowerIsOverflow_S2C")]
	[Serializable]
	public class PowerIsOverflow_S2C : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
