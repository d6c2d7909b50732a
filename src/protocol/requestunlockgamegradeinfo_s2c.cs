/*
 * Server reply to the unlock-condition query, holding a name, the grade it concerns and a repeated
 * list of UnlockGameGradeInfo entries.
 */
using ProtoBuf;
using protocol;
using System;
using System.Collections.Generic;

namespace protocol
{
	/// <summary>
	/// 请求信息
	/// </summary>
	[ProtoContract(Name = @"RequestUnlockGameGradeInfo_S2C")]
	[Serializable]
	public class RequestUnlockGameGradeInfo_S2C : IExtensible
	{
		private string _name;
		[ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _gameGrade;
		[ProtoMember(2, IsRequired = true, Name = @"gameGrade", DataFormat = DataFormat.TwosComplement)]
		public int gameGrade
		{
			get { return _gameGrade; }
			set { _gameGrade = value; }
		}
		/// <summary>
		/// This repeated field is get-only. Decoding adds entries to this list built at
		/// construction, so it is never null, and an empty list puts nothing under tag 3.
		/// </summary>
		private readonly List<UnlockGameGradeInfo> _relationInfo = new List<UnlockGameGradeInfo>();
		[ProtoMember(3, Name = @"relationInfo", DataFormat = DataFormat.Default)]
		public List<UnlockGameGradeInfo> relationInfo
		{
			get { return _relationInfo; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
