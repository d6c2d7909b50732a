/*
 * Request and reply for continuing play. The client names a game and a level. The server answers
 * with a success flag and repeats the game id.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	///续玩接口
	/// </summary>
	[ProtoContract(Name = @"ResetGameLevel_C2S")]
	[Serializable]
	public class ResetGameLevel_C2S : IExtensible
	{
		private int _gameId;
		[ProtoMember(1, IsRequired = true, Name = @"gameId", DataFormat = DataFormat.TwosComplement)]
		public int gameId
		{
			get { return _gameId; }
			set { _gameId = value; }
		}
		private int _Level;
		/// <summary>
		/// Only tag number 2 travels on the wire. The capitalised name affects generated schema
		/// text, not decoding.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	///续玩接口
	/// </summary>
	[ProtoContract(Name = @"ResetGameLevel_S2C")]
	[Serializable]
	public class ResetGameLevel_S2C : IExtensible
	{
		private bool _success;
		/// <summary>
		/// Because it is required, a false success is written explicitly.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"success", DataFormat = DataFormat.Default)]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private int _gameId;
		/// <summary>
		/// gameId is tag 1 in the request but tag 2 here, so the two types are not interchangeable
		/// on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"gameId", DataFormat = DataFormat.TwosComplement)]
		public int gameId
		{
			get { return _gameId; }
			set { _gameId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
