/*
 * Declares the protobuf-net notice enum with two members; NEW_SCORE, at 0, is default(NoticeType).
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="NoticeType")]
	public enum NoticeType 
	{ 
		
		[ProtoEnum(Name="NEW_SCORE", Value=0)]
		NEW_SCORE = 0,
		
		[ProtoEnum(Name="SYSTEM_NOTICE", Value=1)]
		SYSTEM_NOTICE = 1
	} 
	
}
