/*
 * Client query for the unlock conditions of a grade within a game. Both ints are required varints,
 * so a grade or game id of zero is still written: gameGrade under tag 1 and gameId under tag 2.
 */
using ProtoBuf;
using protocol;
using System;

namespace protocol
{
	/// <summary>
	/// 查询解锁条件
	/// </summary>
	[ProtoContract(Name = @"RequestUnlockGameGradeInfo_C2S")]
	[Serializable]
	public class RequestUnlockGameGradeInfo_C2S : IExtensible
	{
		private int _gameGrade;
		[ProtoMember(1, IsRequired = true, Name = @"gameGrade", DataFormat = DataFormat.TwosComplement)]
		public int gameGrade
		{
			get { return _gameGrade; }
			set { _gameGrade = value; }
		}
		private int _gameId;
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
