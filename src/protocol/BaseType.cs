using ProtoBuf; 
namespace protocol 
{ 
	/// <summary>
	/// The kind of shop list: gold packages, diamond packages or props.
	/// </summary>
	[ProtoContract(Name="BaseType")]
	public enum BaseType 
	{ 
		
		[ProtoEnum(Name="GOLD_PACKAGE_TYPE", Value=0)]
		GOLD_PACKAGE_TYPE = 0,
		
		[ProtoEnum(Name="DIAMOND_PACKAGE_TYPE", Value=1)]
		DIAMOND_PACKAGE_TYPE = 1,
		
		[ProtoEnum(Name="PROP", Value=2)]
		PROP = 2
	} 
	
}
