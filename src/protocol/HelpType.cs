/*
 * Declares the protobuf-net enum of help cost kinds.
 */
using ProtoBuf; 
namespace protocol 
{ 
	[ProtoContract(Name="HelpType")]
	public enum HelpType 
	{ 
		
		/// <summary>
		/// FREE and NONE share -1, so equality tests cannot tell them apart.
		/// </summary>
		[ProtoEnum(Name="FREE", Value=-1)]
		FREE = -1,
		
		[ProtoEnum(Name="NONE", Value=-1)]
		NONE = -1,
		
		[ProtoEnum(Name="GOLD", Value=0)]
		GOLD = 0,
		
		[ProtoEnum(Name="DIAMOND", Value=1)]
		DIAMOND = 1
	} 
	
}
