/*
 * Declares the protobuf-net enum of four action kinds, numbered 1 to 4; the number is what is
 * serialized, and no member is 0.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="G18OperationActionType")]
	public enum G18OperationActionType 
	{ 
		
		[ProtoEnum(Name="COLLIDE_GOLD", Value=1)]
		COLLIDE_GOLD = 1,
		
		[ProtoEnum(Name="COLLIDE_OBSTACLE", Value=2)]
		COLLIDE_OBSTACLE = 2,
		
		[ProtoEnum(Name="VARIABLE_SPEED", Value=3)]
		VARIABLE_SPEED = 3,
		
		[ProtoEnum(Name="TO_THE_END", Value=4)]
		TO_THE_END = 4
	} 
	
}
