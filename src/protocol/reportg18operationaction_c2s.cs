/*
 * Client report of a G18 operation action for scoring, paired with the server's message, which
 * adds a user id. The two types share field meanings but not tag numbers. From userId on, the
 * reply's tags shift up by one, so gameBattleType is tag 4 in the request and tag 5 in the reply.
 * Each side must decode with its own contract.
 */
using ProtoBuf;
using protocol;
using System;
using System.ComponentModel;

namespace protocol
{
	/// <summary>
	/// 上报算分数
	/// </summary>
	[ProtoContract(Name = @"ReportG18OperationAction_C2S")]
	[Serializable]
	public class ReportG18OperationAction_C2S : IExtensible
	{
		/// <summary>
		/// This is optional with default COLLIDE_GOLD. When the action equals that value it is not
		/// written, and a reader missing tag 1 falls back to this initializer, so both ends must
		/// keep the same default.
		/// </summary>
		private G18OperationActionType _actionType = G18OperationActionType.COLLIDE_GOLD;
		[ProtoMember(1, IsRequired = false, Name = @"actionType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(G18OperationActionType.COLLIDE_GOLD)]
		public G18OperationActionType actionType
		{
			get { return _actionType; }
			set { _actionType = value; }
		}
		private int _distance;
		/// <summary>
		/// Required int fields are written even when zero; distance and total go as varints.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"distance", DataFormat = DataFormat.TwosComplement)]
		public int distance
		{
			get { return _distance; }
			set { _distance = value; }
		}
		private int _total;
		[ProtoMember(3, IsRequired = true, Name = @"total", DataFormat = DataFormat.TwosComplement)]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}
		private GameBattleType _gameBattleType;
		[ProtoMember(4, IsRequired = true, Name = @"gameBattleType", DataFormat = DataFormat.TwosComplement)]
		public GameBattleType gameBattleType
		{
			get { return _gameBattleType; }
			set { _gameBattleType = value; }
		}
		private float _speed;
		/// <summary>
		/// FixedSize on a float gives the four-byte little-endian encoding protobuf uses for float
		/// fields.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"speed", DataFormat = DataFormat.FixedSize)]
		public float speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
		private float _displusscore;
		[ProtoMember(6, IsRequired = true, Name = @"displusscore", DataFormat = DataFormat.FixedSize)]
		public float displusscore
		{
			get { return _displusscore; }
			set { _displusscore = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 上报算分数
	/// </summary>
	[ProtoContract(Name = @"ReportG18OperationAction_S2C")]
	[Serializable]
	public class ReportG18OperationAction_S2C : IExtensible
	{
		/// <summary>
		/// The default rule is the same as in the request: COLLIDE_GOLD is omitted on write and
		/// restored from this initializer on read.
		/// </summary>
		private G18OperationActionType _actionType = G18OperationActionType.COLLIDE_GOLD;
		[ProtoMember(1, IsRequired = false, Name = @"actionType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(G18OperationActionType.COLLIDE_GOLD)]
		public G18OperationActionType actionType
		{
			get { return _actionType; }
			set { _actionType = value; }
		}
		private int _distance;
		[ProtoMember(2, IsRequired = true, Name = @"distance", DataFormat = DataFormat.TwosComplement)]
		public int distance
		{
			get { return _distance; }
			set { _distance = value; }
		}
		private int _total;
		[ProtoMember(3, IsRequired = true, Name = @"total", DataFormat = DataFormat.TwosComplement)]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}
		private string _userId;
		/// <summary>
		/// Putting userId at tag 4 is what moves the later reply fields up one tag. Reading a reply
		/// with the request type would take this string as gameBattleType and would not decode
		/// correctly.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"userId", DataFormat = DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private GameBattleType _gameBattleType;
		[ProtoMember(5, IsRequired = true, Name = @"gameBattleType", DataFormat = DataFormat.TwosComplement)]
		public GameBattleType gameBattleType
		{
			get { return _gameBattleType; }
			set { _gameBattleType = value; }
		}
		private float _speed;
		[ProtoMember(6, IsRequired = true, Name = @"speed", DataFormat = DataFormat.FixedSize)]
		public float speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
		private float _displusscore;
		/// <summary>
		/// displusscore is tag 7 here against tag 6 in the request.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name = @"displusscore", DataFormat = DataFormat.FixedSize)]
		public float displusscore
		{
			get { return _displusscore; }
			set { _displusscore = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
