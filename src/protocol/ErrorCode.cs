/*
 * Declares the protobuf-net enum of error codes, numbered 5000 to 5038 with no gaps. The ProtoEnum
 * Value on each member repeats its C# value, and the two must stay equal because the number is
 * what is serialized and decoded by the other side. Renumbering or reusing a code changes what
 * existing peers read.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="ErrorCode")]
	public enum ErrorCode 
	{ 
		
		/// <summary>
		/// No member is zero, so an unset ErrorCode field holds 0, which names no code. Casting any
		/// int outside 5000 to 5038 also compiles and yields an unnamed value, so a switch over
		/// this enum needs a default branch.
		/// </summary>
		[ProtoEnum(Name="ERROR_TOKEN", Value=5000)]
		ERROR_TOKEN = 5000,
		
		/// <summary>
		/// Each ProtoEnum Name string is kept identical to its member name, and protobuf-net uses
		/// that string as the value's name in the contract, so renaming a member means changing
		/// both together.
		/// </summary>
		[ProtoEnum(Name="ERROR_PROTO_ID", Value=5001)]
		ERROR_PROTO_ID = 5001,
		
		[ProtoEnum(Name="ERROR_NOT_IMPLEMENTED", Value=5002)]
		ERROR_NOT_IMPLEMENTED = 5002,
		
		[ProtoEnum(Name="ERROR_API_NOT_FOUND", Value=5003)]
		ERROR_API_NOT_FOUND = 5003,
		
		[ProtoEnum(Name="ERROR_GAME_ID", Value=5004)]
		ERROR_GAME_ID = 5004,
		
		[ProtoEnum(Name="ERROR_INSUFFICIENT_DIAMONDS", Value=5005)]
		ERROR_INSUFFICIENT_DIAMONDS = 5005,
		
		[ProtoEnum(Name="ERROR_SERVER", Value=5006)]
		ERROR_SERVER = 5006,
		
		[ProtoEnum(Name="ERROR_INSUFFICIENT_GOLD", Value=5007)]
		ERROR_INSUFFICIENT_GOLD = 5007,
		
		[ProtoEnum(Name="ERROR_UNLOCK_CONFIG_NOT_EXIST", Value=5008)]
		ERROR_UNLOCK_CONFIG_NOT_EXIST = 5008,
		
		[ProtoEnum(Name="ERROR_MISSING_PROTO_C2S", Value=5009)]
		ERROR_MISSING_PROTO_C2S = 5009,
		
		[ProtoEnum(Name="ERROR_SEND_CODE_FAIL", Value=5010)]
		ERROR_SEND_CODE_FAIL = 5010,
		
		[ProtoEnum(Name="ERROR_ALREADY_IN_ROOM", Value=5011)]
		ERROR_ALREADY_IN_ROOM = 5011,
		
		[ProtoEnum(Name="ERROR_ROOM_NOT_EXIST", Value=5012)]
		ERROR_ROOM_NOT_EXIST = 5012,
		
		[ProtoEnum(Name="ERROR_ROOM_IS_FULL", Value=5013)]
		ERROR_ROOM_IS_FULL = 5013,
		
		[ProtoEnum(Name="ERROR_TRAINING_PROGRESS_IS_FULL", Value=5014)]
		ERROR_TRAINING_PROGRESS_IS_FULL = 5014,
		
		[ProtoEnum(Name="ERROR_HAS_MATCH", Value=5015)]
		ERROR_HAS_MATCH = 5015,
		
		[ProtoEnum(Name="ERROR_SIGN_UP_MATCH", Value=5016)]
		ERROR_SIGN_UP_MATCH = 5016,
		
		[ProtoEnum(Name="ERROR_FIND_ROOM", Value=5017)]
		ERROR_FIND_ROOM = 5017,
		
		[ProtoEnum(Name="ERROR_ALREADY_SIGN", Value=5018)]
		ERROR_ALREADY_SIGN = 5018,
		
		[ProtoEnum(Name="ERROR_INSUFFICIENT_BADGE", Value=5019)]
		ERROR_INSUFFICIENT_BADGE = 5019,
		
		[ProtoEnum(Name="ERROR_GAME_HELP_TIMES", Value=5020)]
		ERROR_GAME_HELP_TIMES = 5020,
		
		[ProtoEnum(Name="ERROR_GAME_HELP_COST", Value=5021)]
		ERROR_GAME_HELP_COST = 5021,
		
		[ProtoEnum(Name="ERROR_VIP_NOT_FOUND", Value=5022)]
		ERROR_VIP_NOT_FOUND = 5022,
		
		[ProtoEnum(Name="ERROR_VIP_USER", Value=5023)]
		ERROR_VIP_USER = 5023,
		
		[ProtoEnum(Name="ERROR_VIP_GIFTS_FINISH_SEND", Value=5024)]
		ERROR_VIP_GIFTS_FINISH_SEND = 5024,
		
		[ProtoEnum(Name="ERROR_VIP_GIFTS_NULL", Value=5025)]
		ERROR_VIP_GIFTS_NULL = 5025,
		
		[ProtoEnum(Name="ERROR_POWER_IS_FULLL", Value=5026)]
		ERROR_POWER_IS_FULLL = 5026,
		
		[ProtoEnum(Name="ERROR_POWER_EXCHANGE_TIMES_IS_EMPTY", Value=5027)]
		ERROR_POWER_EXCHANGE_TIMES_IS_EMPTY = 5027,
		
		[ProtoEnum(Name="ERROR_POWER_IS_NOT_ENOUGH", Value=5028)]
		ERROR_POWER_IS_NOT_ENOUGH = 5028,
		
		[ProtoEnum(Name="ERROR_GAME_HELP_TIMES_IN_ROUND", Value=5029)]
		ERROR_GAME_HELP_TIMES_IN_ROUND = 5029,
		
		[ProtoEnum(Name="ERROR_GAME_HELP_GAP", Value=5030)]
		ERROR_GAME_HELP_GAP = 5030,
		
		[ProtoEnum(Name="ERROR_PAY_CHANNEL", Value=5031)]
		ERROR_PAY_CHANNEL = 5031,
		
		[ProtoEnum(Name="ERROR_MATCHES_UNAVAILABLE", Value=5032)]
		ERROR_MATCHES_UNAVAILABLE = 5032,
		
		[ProtoEnum(Name="ERROR_FOLLOW_IS_FULL", Value=5033)]
		ERROR_FOLLOW_IS_FULL = 5033,
		
		[ProtoEnum(Name="ERROR_BUY_TIMES_IS_FULL", Value=5034)]
		ERROR_BUY_TIMES_IS_FULL = 5034,
		
		[ProtoEnum(Name="ERROR_INSUFFICIENT_PERMISSIONS", Value=5035)]
		ERROR_INSUFFICIENT_PERMISSIONS = 5035,
		
		[ProtoEnum(Name="ERROR_USER_IS_OFFLINE", Value=5036)]
		ERROR_USER_IS_OFFLINE = 5036,
		
		[ProtoEnum(Name="ERROR_USER_CAN_NOT_ADD_FRIEND", Value=5037)]
		ERROR_USER_CAN_NOT_ADD_FRIEND = 5037,
		
		/// <summary>
		/// Last code in the sequence. It has no trailing comma, so appending a member means adding
		/// one here first, and the next unused number is 5039.
		/// </summary>
		[ProtoEnum(Name="ERROR_GAME_IS_PLAYING", Value=5038)]
		ERROR_GAME_IS_PLAYING = 5038
	} 
	
}
