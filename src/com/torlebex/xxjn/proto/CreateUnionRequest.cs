/*
 * Declares a protobuf-net request contract with an int emblem_id as field 1 and a string name as
 * field 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateUnionRequest")]
    public class CreateUnionRequest : global::ProtoBuf.IExtensible
    {
        public CreateUnionRequest() {}

        /// <summary>
        /// Field numbers, not these names, identify the values on the wire. Renaming the property
        /// is harmless, but changing the number breaks agreement with peers built against the old
        /// one.
        /// </summary>
        private int _emblem_id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"emblem_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int emblem_id { get { return _emblem_id; } set { _emblem_id = value; } }

        /// <summary>
        /// A name equal to its default is left out, and a reader without field 2 keeps the
        /// initializer value.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
