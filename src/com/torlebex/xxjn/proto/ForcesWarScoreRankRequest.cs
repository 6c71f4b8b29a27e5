/*
 * Defines an empty request message that carries only extension data, and a response holding a
 * repeated list of RankRole messages under tag 1. The list is created with the response object and
 * has no setter, so callers and protobuf-net both fill it in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ForcesWarScoreRankRequest")]
	public class ForcesWarScoreRankRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ForcesWarScoreRankResponse")]
    public class ForcesWarScoreRankResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Deserialization appends each received RankRole to this existing list as a nested
        /// message, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankRole> _rank_lst = new global::System.Collections.Generic.List<RankRole>();
        [global::ProtoBuf.ProtoMember(1, Name = @"rank_lst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankRole> rank_lst
        {
            get { return _rank_lst; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
