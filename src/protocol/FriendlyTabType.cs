/*
 * Declares the protobuf-net enum of three tab kinds, numbered 1 to 3; default 0 names none of
 * them.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="FriendlyTabType")]
	public enum FriendlyTabType 
	{ 
		
		[ProtoEnum(Name="TAB_FRIEND", Value=1)]
		TAB_FRIEND = 1,
		
		[ProtoEnum(Name="TAB_FOLLOW", Value=2)]
		TAB_FOLLOW = 2,
		
		[ProtoEnum(Name="TAB_SEARCH", Value=3)]
		TAB_SEARCH = 3
	} 
	
}
