/*
 * Declares the protobuf-net match status enum, numbered 0 to 3; DISANBLE, at 0, is the value of
 * any unset field.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="MatchStatus")]
	public enum MatchStatus 
	{ 
		
		[ProtoEnum(Name="DISANBLE", Value=0)]
		DISANBLE = 0,
		
		[ProtoEnum(Name="NORMAL", Value=1)]
		NORMAL = 1,
		
		[ProtoEnum(Name="READY", Value=2)]
		READY = 2,
		
		[ProtoEnum(Name="PLAYING", Value=3)]
		PLAYING = 3
	} 
	
}
