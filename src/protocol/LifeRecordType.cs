/*
 * Declares the protobuf-net enum of record kinds, numbered 1 to 7, each ProtoEnum Value matching
 * the C# value because the number is what is serialized; no member is zero.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="LifeRecordType")]
	public enum LifeRecordType 
	{ 
		
		[ProtoEnum(Name="REGIST", Value=1)]
		REGIST = 1,
		
		[ProtoEnum(Name="UPDATE_TOP_LIST", Value=2)]
		UPDATE_TOP_LIST = 2,
		
		[ProtoEnum(Name="APPELLATION_LEVEL_UP", Value=3)]
		APPELLATION_LEVEL_UP = 3,
		
		[ProtoEnum(Name="UPDATE_GAME_GRADE", Value=4)]
		UPDATE_GAME_GRADE = 4,
		
		[ProtoEnum(Name="FINISH_TASK", Value=5)]
		FINISH_TASK = 5,
		
		[ProtoEnum(Name="VIP_LEVEL_UP", Value=6)]
		VIP_LEVEL_UP = 6,
		
		[ProtoEnum(Name="BATTLE_LEVEL_UP", Value=7)]
		BATTLE_LEVEL_UP = 7
	} 
	
}
