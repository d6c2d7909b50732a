using ProtoBuf; 
namespace protocol 
{ 
	/// <summary>
	/// A brain ability; the value is the AbilityID of the ability config.
	/// </summary>
	[ProtoContract(Name="BRAIN_TYPE")]
	public enum BRAIN_TYPE 
	{ 
		
		[ProtoEnum(Name="MEMORY", Value=0)]
		MEMORY = 0,
		
		[ProtoEnum(Name="REASONING", Value=1)]
		REASONING = 1,
		
		[ProtoEnum(Name="COMPUTING", Value=2)]
		COMPUTING = 2,
		
		[ProtoEnum(Name="REACTION", Value=3)]
		REACTION = 3,
		
		[ProtoEnum(Name="ATTENTION", Value=4)]
		ATTENTION = 4,
		
		[ProtoEnum(Name="SPACE_IMAGINE", Value=5)]
		SPACE_IMAGINE = 5
	} 
	
}
