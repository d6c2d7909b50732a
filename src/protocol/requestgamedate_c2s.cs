/*
 * Request and reply for the length of a game, keyed by a game record id. The reply returns a time
 * value and a game-over flag.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// 请求游戏时长
	/// </summary>
	[ProtoContract(Name = @"RequestGameDate_C2S")]
	[Serializable]
	public class RequestGameDate_C2S : IExtensible
	{
		private int _gameRecordId;
		/// <summary>
		/// This is a required varint, so a zero id is still written and reaches the other end as 0
		/// rather than as absent.
		/// </summary>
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

	/// <summary>
	/// 返回游戏时长
	/// </summary>
	[ProtoContract(Name = @"RequestGameDate_S2C")]
	[Serializable]
	public class RequestGameDate_S2C : IExtensible
	{
		private int _time;
		/// <summary>
		/// The contract fixes no unit for this int, so both ends must agree on it. Being required,
		/// a zero time is still sent.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		private bool _isGameOver;
		[ProtoMember(2, IsRequired = true, Name = @"isGameOver", DataFormat = DataFormat.Default)]
		public bool isGameOver
		{
			get { return _isGameOver; }
			set { _isGameOver = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
