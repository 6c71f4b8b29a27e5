/*
 * Defines a protobuf-net message of ten scalar fields numbered 1 to 10: six ints and four strings.
 * Each uses IsRequired false with a DefaultValue equal to its initializer, so zero ints and empty
 * strings are left out when serializing and come back as those same defaults after decoding.
 * Fields outside these ten numbers are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTowerMainResponse")]
    public class GetTowerMainResponse : global::ProtoBuf.IExtensible
    {
        public GetTowerMainResponse() {}

        /// <summary>
        /// String field 1, written as UTF-8 with a length prefix. This class holds it as one string
        /// and does not split or parse it.
        /// </summary>
        private string _battled = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string battled { get { return _battled; } set { _battled = value; } }

        /// <summary>
        /// Field 2, a varint with key byte 0x10. A value of 5 encodes as 0x10 0x05, and 0 is
        /// skipped.
        /// </summary>
        private int _canCodifyDifficulty = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"canCodifyDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int canCodifyDifficulty { get { return _canCodifyDifficulty; } set { _canCodifyDifficulty = value; } }

        private int _cheerNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cheerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cheerNum { get { return _cheerNum; } set { _cheerNum = value; } }

        /// <summary>
        /// Field 4, a varint. Negative values are valid for an int, but under TwosComplement each
        /// one costs ten bytes on the wire.
        /// </summary>
        private int _difficulty = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int difficulty { get { return _difficulty; } set { _difficulty = value; } }

        private string _downPropertyValue = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"downPropertyValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string downPropertyValue { get { return _downPropertyValue; } set { _downPropertyValue = value; } }

        private string _enemyBattled = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"enemyBattled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enemyBattled { get { return _enemyBattled; } set { _enemyBattled = value; } }

        /// <summary>
        /// Field 7, an int the class attaches no meaning to beyond the number. A 0 here cannot be
        /// told apart from a field that was not sent.
        /// </summary>
        private int _passed = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"passed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int passed { get { return _passed; } set { _passed = value; } }

        private int _towerId = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int towerId { get { return _towerId; } set { _towerId = value; } }

        /// <summary>
        /// Field 9, key byte 0x48; 0 is omitted like every other int here.
        /// </summary>
        private int _towerResetNum = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"towerResetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int towerResetNum { get { return _towerResetNum; } set { _towerResetNum = value; } }

        /// <summary>
        /// Field 10, key byte 0x52 with wire type 2. Like the other strings, it is omitted when
        /// empty.
        /// </summary>
        private string _treasureEvent = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"treasureEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string treasureEvent { get { return _treasureEvent; } set { _treasureEvent = value; } }

        /// <summary>
        /// Holds unrecognised fields. GetExtensionObject with createIfMissing false returns this
        /// field as it stands, which is null when no unknown fields have been read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
