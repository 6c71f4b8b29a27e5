/*
 * Carries no fields of its own, so its message name alone identifies it to protobuf-net; any
 * unrecognised fields read from the wire are kept in the extension store.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLoginRewardInfoRequest")]
	public class GetLoginRewardInfoRequest : global::ProtoBuf.IExtensible
	{
		public GetLoginRewardInfoRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
