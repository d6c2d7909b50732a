/*
 * Client request for a game's settlement. It names the game record by one required int id under
 * tag 1, which is written even when zero.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// -请求游戏结算
	/// </summary>
	[ProtoContract(Name = @"RequestGameSettleById_C2S")]
	[Serializable]
	public class RequestGameSettleById_C2S : IExtensible
	{
		private int _gameRecordId;
		[ProtoMember(1, IsRequired = true, Name = @"gameRecordId", DataFormat = DataFormat.TwosComplement)]
		public int gameRecordId
		{
			get { return _gameRecordId; }
			set { _gameRecordId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
