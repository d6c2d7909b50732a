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
		MEMORY = 0
	} 
	
}
