/*
 * Represents one ranking entry: a 64-bit role_id under tag 1 and an int score under tag 2. Each
 * field is optional and tracked for presence on its own, and unknown tags are kept in an extension
 * store. ForcesWarScoreRankResponse holds a list of these entries.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankRole")]
    public class RankRole : global::ProtoBuf.IExtensible
    {
        private long? _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long role_id
        {
            // An entry decoded without field 1 yields role_id 0. A consumer that keys entries on
            // role_id should therefore check role_idSpecified.
            get { return _role_id ?? default(long); }
            set { _role_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool role_idSpecified
        {
            get { return _role_id != null; }
            set { if (value == (_role_id == null)) _role_id = value ? this.role_id : (long?) null; }
        }
        private bool ShouldSerializerole_id() { return role_idSpecified; }
        private void Resetrole_id() { role_idSpecified = false; }

        private int? _score;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            // Example: a message carrying only tag 1 leaves score reading 0 and scoreSpecified
            // false. Assigning score = 0 locally makes scoreSpecified true, and the field is then
            // written.
            get { return _score ?? default(int); }
            set { _score = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scoreSpecified
        {
            get { return _score != null; }
            set { if (value == (_score == null)) _score = value ? this.score : (int?) null; }
        }
        private bool ShouldSerializescore() { return scoreSpecified; }
        private void Resetscore() { scoreSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
