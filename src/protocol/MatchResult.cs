/*
 * Declares the protobuf-net match result enum with FAIL at -1, DRAW at 0 and WIN at 1, so the ints
 * order by outcome and DRAW is default(MatchResult).
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="MatchResult")]
	public enum MatchResult 
	{ 
		
		[ProtoEnum(Name="WIN", Value=1)]
		WIN = 1,
		
		[ProtoEnum(Name="FAIL", Value=-1)]
		FAIL = -1,
		
		[ProtoEnum(Name="DRAW", Value=0)]
		DRAW = 0
	} 
	
}
