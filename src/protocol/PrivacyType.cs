/*
 * Declares the protobuf-net privacy enum, numbered 1 to 3; default 0 names no member.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="PrivacyType")]
	public enum PrivacyType 
	{ 
		
		[ProtoEnum(Name="PUBLIC", Value=1)]
		PUBLIC = 1,
		
		[ProtoEnum(Name="PRIVACE", Value=2)]
		PRIVACE = 2,
		
		[ProtoEnum(Name="FRIENDS_ONLY", Value=3)]
		FRIENDS_ONLY = 3
	} 
	
}
