using ProtoBuf; 
namespace protocol 
{ 
	/// <summary>
	/// The result of one player action in a game round.
	/// </summary>
	[ProtoContract(Name="ActionResultEnum")]
	public enum ActionResultEnum 
	{ 
		
		[ProtoEnum(Name="RIGHT", Value=0)]
		RIGHT = 0,
		
		[ProtoEnum(Name="WRONG", Value=1)]
		WRONG = 1,
		
		[ProtoEnum(Name="MISS", Value=2)]
		MISS = 2
	} 
	
}
