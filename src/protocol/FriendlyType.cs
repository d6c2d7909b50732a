/*
 * Declares the protobuf-net enum of relation kinds, numbered 0 to 8, with each ProtoEnum Value
 * equal to the C# value.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="FriendlyType")]
	public enum FriendlyType 
	{ 
		
		/// <summary>
		/// STRANGER is 0, so it is also the value of any unset FriendlyType field.
		/// </summary>
		[ProtoEnum(Name="STRANGER", Value=0)]
		STRANGER = 0,
		
		[ProtoEnum(Name="FRIEND", Value=1)]
		FRIEND = 1,
		
		[ProtoEnum(Name="QQ_FRIEND", Value=2)]
		QQ_FRIEND = 2,
		
		[ProtoEnum(Name="WX_FRIEND", Value=3)]
		WX_FRIEND = 3,
		
		[ProtoEnum(Name="PHONE_FRIEND", Value=4)]
		PHONE_FRIEND = 4,
		
		[ProtoEnum(Name="FOLLOW_ME", Value=5)]
		FOLLOW_ME = 5,
		
		[ProtoEnum(Name="ME_FOLLOW", Value=6)]
		ME_FOLLOW = 6,
		
		[ProtoEnum(Name="RECOMMEND", Value=7)]
		RECOMMEND = 7,
		
		[ProtoEnum(Name="FIND", Value=8)]
		FIND = 8
	} 
	
}
