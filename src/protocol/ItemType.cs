/*
 * Declares the two-member protobuf-net item enum; CONSUME, being 0, is default(ItemType).
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="ItemType")]
	public enum ItemType 
	{ 
		
		[ProtoEnum(Name="CONSUME", Value=0)]
		CONSUME = 0,
		
		[ProtoEnum(Name="PACKAGE", Value=1)]
		PACKAGE = 1
	} 
	
}
