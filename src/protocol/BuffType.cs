/*
 * Declares the protobuf-net enum of buff kinds. Each ProtoEnum Value equals the member's C# value,
 * and that number is what gets serialized.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="BuffType")]
	public enum BuffType 
	{ 
		
		/// <summary>
		/// No member is zero, so default(BuffType) matches no name.
		/// </summary>
		[ProtoEnum(Name="SCORE_ADDITION", Value=1)]
		SCORE_ADDITION = 1,
		
		[ProtoEnum(Name="GOLD_ADDITION", Value=2)]
		GOLD_ADDITION = 2,
		
		[ProtoEnum(Name="EXP_ADDITION", Value=3)]
		EXP_ADDITION = 3,
		
		[ProtoEnum(Name="DIAMOND_ADDITION", Value=4)]
		DIAMOND_ADDITION = 4,
		
		[ProtoEnum(Name="BADGE_ADDITION", Value=5)]
		BADGE_ADDITION = 5,
		
		[ProtoEnum(Name="SHOP_ADDITION", Value=6)]
		SHOP_ADDITION = 6,
		
		[ProtoEnum(Name="COLLEGE_ADDITION", Value=7)]
		COLLEGE_ADDITION = 7,
		
		[ProtoEnum(Name="POWER_ADDITION", Value=8)]
		POWER_ADDITION = 8
	} 
	
}
