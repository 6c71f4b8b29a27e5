/*
 * Sends two ints, guideSkip and guideStep, under tags 1 and 2 of a protobuf-net message. Either
 * one left at 0 is not written, so a reader cannot tell 0 from absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveGuideStepRequest")]
    public class SaveGuideStepRequest : global::ProtoBuf.IExtensible
    {
        public SaveGuideStepRequest() {}

        /// <summary>
        /// guideSkip is tag 1 and guideStep is tag 2. Swapping the numbers would make a reader
        /// built on the old numbering load each value into the other field.
        /// </summary>
        private int _guideSkip = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guideSkip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guideSkip { get { return _guideSkip; } set { _guideSkip = value; } }

        private int _guideStep = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guideStep { get { return _guideStep; } set { _guideStep = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
