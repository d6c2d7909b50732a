/*
 * Declares the protobuf-net enum of battle modes.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="GameBattleType")]
	public enum GameBattleType 
	{ 
		
		/// <summary>
		/// NONE is -1, so default(GameBattleType) is CHALLENGE, not NONE, and under standard
		/// protobuf varint encoding a negative enum takes ten bytes.
		/// </summary>
		[ProtoEnum(Name="NONE", Value=-1)]
		NONE = -1,
		
		[ProtoEnum(Name="CHALLENGE", Value=0)]
		CHALLENGE = 0,
		
		[ProtoEnum(Name="COLLEGE", Value=1)]
		COLLEGE = 1,
		
		[ProtoEnum(Name="BATTLE", Value=2)]
		BATTLE = 2,
		
		[ProtoEnum(Name="QUALIFY", Value=3)]
		QUALIFY = 3,
		
		[ProtoEnum(Name="GROUP_MATCHES", Value=4)]
		GROUP_MATCHES = 4,
		
		[ProtoEnum(Name="FRIENDS_BATTLE", Value=5)]
		FRIENDS_BATTLE = 5
	} 
	
}
