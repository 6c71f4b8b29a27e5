/*
 * Models a protobuf message with two optional counts and an optional Result. Each value lives in a
 * nullable backing field where null means absent. The public getter turns null into a default,
 * while the Specified flag and the ShouldSerialize and Reset methods all test or clear that same
 * null, so protobuf-net writes only fields that were set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClientLoadedResponse")]
    public class ClientLoadedResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Any assignment through cur_ready_role_num, even of 0, makes this non-null, so the field
        /// is then sent.
        /// </summary>
        private int? _cur_ready_role_num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cur_ready_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_ready_role_num
        {
            get
            {
                return this._cur_ready_role_num ?? default(int);
            }

            set
            {
                this._cur_ready_role_num = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool cur_ready_role_numSpecified
        {
            get
            {
                return this._cur_ready_role_num != null;
            }

            set
            {
                // This acts only when the flag would change. If the field is null and true is
                // passed, needsUpdate is true and the getter's 0 is stored, giving an explicit 0.
                // If the field is set and false is passed, it is nulled. Other cases leave the
                // value alone.
                bool needsUpdate = value == (this._cur_ready_role_num == null);
                if (needsUpdate)
                    this._cur_ready_role_num = (value ? cur_ready_role_num : default(int?));
            }
        }
        /// <summary>
        /// The serializer looks this up by name through reflection; nothing here calls it, and it
        /// mirrors the Specified flag.
        /// </summary>
        private bool ShouldSerializecur_ready_role_num() { return this.cur_ready_role_numSpecified; }
        private void Resetcur_ready_role_num() { this.cur_ready_role_numSpecified = false; }

        private int? _max_role_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max_role_num
        {
            get
            {
                return this._max_role_num ?? default(int);
            }

            set
            {
                this._max_role_num = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool max_role_numSpecified
        {
            get
            {
                return this._max_role_num != null;
            }

            set
            {
                bool needsUpdate = value == (this._max_role_num == null);
                if (needsUpdate)
                    this._max_role_num = (value ? max_role_num : default(int?));
            }
        }
        private bool ShouldSerializemax_role_num() { return this.max_role_numSpecified; }
        private void Resetmax_role_num() { this.max_role_numSpecified = false; }

        private Result? _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Result result
        {
            get
            {
                // An unset result reads as Result.SUCCESS, so only resultSpecified tells an absent
                // result from one actually sent as SUCCESS.
                return this._result ?? Result.SUCCESS;
            }

            set
            {
                this._result = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get
            {
                return this._result != null;
            }

            set
            {
                // Switching the flag on for an unset result therefore stores Result.SUCCESS, taken
                // from the getter.
                bool needsUpdate = value == (this._result == null);
                if (needsUpdate)
                    this._result = (value ? result : default(Result?));
            }
        }
        private bool ShouldSerializeresult() { return this.resultSpecified; }
        private void Resetresult() { this.resultSpecified = false; }

        /// <summary>
        /// Holds fields not declared here that arrived while deserializing, so they survive a
        /// re-serialize; it is created lazily when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
