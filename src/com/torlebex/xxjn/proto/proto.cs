/*
 * Defines protobuf-net message contracts. Each optional scalar field sits in a nullable backing
 * field, so a message can tell a field that was never set from one set to its default. Reading an
 * unset field yields 0, or ActivityResult.ACTIVITY_SUCCESS for result fields, and assigning any
 * value marks the field present. Each field's Specified flag and its private ShouldSerialize and
 * Reset methods read or clear that presence. protobuf-net finds them by name during serialization,
 * so unset fields are left off the wire. Every type also keeps an extension object, where
 * protobuf-net stores fields it does not recognise so they survive a read and rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Pairs an id at tag 1 with a num at tag 2. The properties appear here in the reverse of tag
    /// order, but protobuf-net writes fields by tag number, so source order has no effect on the
    /// encoded bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="MaterialNum")]
    public class MaterialNum : IExtensible
    {
        /// <summary>
        /// Null means absent. The public id property hides this and reads 0, so only idSpecified
        /// can tell an unset id from an id of 0.
        /// </summary>
        private int? _id;
        private int? _num;
        /// <summary>
        /// Starts null. Extensible.GetExtensionObject creates it on demand when called with
        /// createIfMissing true, and otherwise it can stay null.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// TwosComplement writes num as a plain varint. Small non-negative values take one or two
        /// bytes, but any negative value is sign-extended to 64 bits and takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement)]
        public int num
        {
            // Returns the stored value, or 0 when nothing was assigned or decoded, so a message
            // read from bytes without tag 2 still reports num as 0.
            get
            {
                int? nullable = this._num;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                // Any assignment, including 0, makes the field present, so it is written even when
                // it equals the default.
                this._num = new int?(value);
            }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML output and designer property
        /// grids; it is a view of _num, not data of its own.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool numSpecified
        {
            get
            {
                return this._num.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._num;
                // The branch runs only when the requested state differs from the current one: true
                // on an absent field, or false on a present one. Setting true on a field that is
                // already present leaves it alone, so with _num at 5, numSpecified = true keeps 5.
                if (flag == !nullable.HasValue)
                {
                    // Turning presence on stores the current getter result, which is 0 for an
                    // absent field. Turning it off drops the value, so _num at 7 followed by
                    // numSpecified = false gives null and num reads 0.
                    this._num = value ? new int?(this.num) : null;
                }
            }
        }
        /// <summary>
        /// Implemented explicitly, so the extension store is reached only through IExtensible.
        /// protobuf-net uses it to hold and re-emit fields that have no matching ProtoMember here.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        /// <summary>
        /// Tag 1, not the property name, identifies this field on the wire. Renaming the property
        /// leaves the encoding unchanged, but changing the number breaks compatibility with peers
        /// that already use it.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                int? nullable = this._id;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._id = new int?(value);
            }
        }
        [Browsable(false), XmlIgnore]
        public bool idSpecified
        {
            get
            {
                return this._id.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._id;
                if (flag == !nullable.HasValue)
                {
                    // Same presence toggle as numSpecified: true on an absent id stores 0, and
                    // false on a present id clears it.
                    this._id = value ? new int?(this.id) : null;
                }
            }
        }
        /// <summary>
        /// protobuf-net finds this through its ShouldSerialize naming convention even though it is
        /// private; returning false leaves id out of the output.
        /// </summary>
        private bool ShouldSerializeid()
        {
            return this.idSpecified;
        }
        /// <summary>
        /// Clears id through idSpecified, which applies the same state-change check, so calling it
        /// on an id that is already absent does nothing.
        /// </summary>
        private void Resetid()
        {
            this.idSpecified = false;
        }
        private bool ShouldSerializenum()
        {
            return this.numSpecified;
        }
        private void Resetnum()
        {
            this.numSpecified = false;
        }
    }

}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Carries a single optional id at tag 1. An unset id is omitted on the wire, and the
    /// receiver's getter then reads 0, the same as an explicit 0 unless it checks idSpecified.
    /// </summary>
    [Serializable, ProtoContract(Name="CarnivalGetStrengthMaterialRewardRequest")]
    public class CarnivalGetStrengthMaterialRewardRequest : IExtensible
    {
        private int? _id;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                int? nullable = this._id;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                // Wrapping the value makes id present from now on, even when the value is 0.
                this._id = new int?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool idSpecified
        {
            get
            {
                return this._id.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._id;
                if (flag == !nullable.HasValue)
                {
                    // true on an absent id stores 0 and makes it serializable; false on a present
                    // id discards it.
                    this._id = value ? new int?(this.id) : null;
                }
            }
        }

        private bool ShouldSerializeid()
        {
            return this.idSpecified;
        }

        private void Resetid()
        {
            this.idSpecified = false;
        }
    }

    /// <summary>
    /// Holds one optional result at tag 1. Because the getter falls back to ACTIVITY_SUCCESS, a
    /// response whose bytes lack tag 1 reads as that value; only resultSpecified tells an omitted
    /// result from one actually sent.
    /// </summary>
    [ProtoContract(Name="CarnivalGetStrengthMaterialRewardResponse"), Serializable]
    public class CarnivalGetStrengthMaterialRewardResponse : IExtensible
    {
        /// <summary>
        /// A nullable enum, so absence is distinct from every ActivityResult member, including the
        /// one the getter falls back to.
        /// </summary>
        private ActivityResult? _result;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public ActivityResult result
        {
            get
            {
                ActivityResult? nullable = this._result;
                // A freshly constructed response reads ACTIVITY_SUCCESS before anything is
                // assigned, yet resultSpecified is false and nothing is serialized for the field.
                return (!nullable.HasValue ? ActivityResult.ACTIVITY_SUCCESS : nullable.Value);
            }
            set
            {
                this._result = new ActivityResult?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool resultSpecified
        {
            get
            {
                return this._result.HasValue;
            }
            set
            {
                bool flag = value;
                ActivityResult? nullable = this._result;
                if (flag == !nullable.HasValue)
                {
                    // Turning presence on copies the getter result, so an absent result becomes an
                    // explicit ACTIVITY_SUCCESS that will then be written.
                    this._result = value ? new ActivityResult?(this.result) : null;
                }
            }
        }

        /// <summary>
        /// Private, but protobuf-net still finds it through the ShouldSerialize naming pattern and
        /// skips tag 1 when it returns false.
        /// </summary>
        private bool ShouldSerializeresult()
        {
            return this.resultSpecified;
        }

        private void Resetresult()
        {
            // After this call result reads ACTIVITY_SUCCESS again and is left out of the next
            // serialization.
            this.resultSpecified = false;
        }
    }
}

namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Has no fields of its own, so it serializes to zero bytes, and any content it carries lives
    /// only in the extension object after a read.
    /// </summary>
    [Serializable, ProtoContract(Name="CarnivalArenaAtkNumRequest")]
    public class CarnivalArenaAtkNumRequest : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

}

namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Returns num at tag 1 and has_reward at tag 2, each with its own presence. has_reward is an
    /// int, not a bool, so this class accepts and keeps any integer for it.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaAtkNumResponse"), Serializable]
    public class CarnivalArenaAtkNumResponse : IExtensible
    {
        private int? _num;
        /// <summary>
        /// Declared ahead of has_reward's flag and property; member order inside the class does not
        /// matter, only the tags do.
        /// </summary>
        private int? _has_reward;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement)]
        public int num
        {
            get
            {
                int? nullable = this._num;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._num = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool numSpecified
        {
            get
            {
                return this._num.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._num;
                if (flag == !nullable.HasValue)
                {
                    // Presence on stores the current num, which is 0 when absent; presence off
                    // drops it.
                    this._num = value ? new int?(this.num) : null;
                }
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private bool ShouldSerializenum()
        {
            return this.numSpecified;
        }

        private void Resetnum()
        {
            this.numSpecified = false;
        }

        /// <summary>
        /// Reads true only after has_reward has been assigned, or decoded from bytes that carried
        /// tag 2.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool has_rewardSpecified
        {
            get
            {
                return this._has_reward.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._has_reward;
                if (flag == !nullable.HasValue)
                {
                    // For example, when has_reward is absent, has_rewardSpecified = true sets it
                    // to 0, and it is then written as an explicit 0 at tag 2.
                    this._has_reward = value ? new int?(this.has_reward) : null;
                }
            }
        }

        /// <summary>
        /// Tag 2. Under TwosComplement a value of 0 or 1 costs one byte, while a negative value
        /// costs ten.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="has_reward", DataFormat=DataFormat.TwosComplement)]
        public int has_reward
        {
            get
            {
                int? nullable = this._has_reward;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._has_reward = new int?(value);
            }
        }

        /// <summary>
        /// Leaves tag 2 out whenever has_reward was never set or was cleared with Resethas_reward.
        /// </summary>
        private bool ShouldSerializehas_reward()
        {
            return this.has_rewardSpecified;
        }

        /// <summary>
        /// Follows the Reset naming convention: it clears presence, so the next serialization omits
        /// the field and the getter reads 0.
        /// </summary>
        private void Resethas_reward()
        {
            this.has_rewardSpecified = false;
        }    
    }
}


namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Same shape as the other id-only messages: one optional id at tag 1 that reads 0 when absent.
    /// </summary>
    [Serializable, ProtoContract(Name="CarnivalArenaAtkNumRewardRequest")]
    public class CarnivalArenaAtkNumRewardRequest : IExtensible
    {
        private int? _id;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                int? nullable = this._id;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._id = new int?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Declared before idSpecified, which C# allows, since members may use others defined later
        /// in the class.
        /// </summary>
        private bool ShouldSerializeid()
        {
            return this.idSpecified;
        }

        private void Resetid()
        {
            this.idSpecified = false;
        }

        [Browsable(false), XmlIgnore]
        public bool idSpecified
        {
            get
            {
                return this._id.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._id;
                if (flag == !nullable.HasValue)
                {
                    // Only a change of state reaches this line, so repeated true assignments never
                    // overwrite a stored id.
                    this._id = value ? new int?(this.id) : null;
                }
            }
        }
    }
}


namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// A single optional result at tag 1, read as ACTIVITY_SUCCESS when absent; resultSpecified
    /// reports whether it was actually present.
    /// </summary>
    [Serializable, ProtoContract(Name="CarnivalArenaAtkNumRewardResponse")]
    public class CarnivalArenaAtkNumRewardResponse : IExtensible
    {
        private ActivityResult? _result;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public ActivityResult result
        {
            get
            {
                ActivityResult? nullable = this._result;
                // The fallback is a specific member, so callers that test for success cannot tell
                // a missing result from a real one without resultSpecified.
                return (!nullable.HasValue ? ActivityResult.ACTIVITY_SUCCESS : nullable.Value);
            }
            set
            {
                this._result = new ActivityResult?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [Browsable(false), XmlIgnore]
        public bool resultSpecified
        {
            get
            {
                return this._result.HasValue;
            }
            set
            {
                bool flag = value;
                ActivityResult? nullable = this._result;
                if (flag == !nullable.HasValue)
                {
                    // true on an absent result fixes it at ACTIVITY_SUCCESS and makes it
                    // serializable; false drops whatever was stored.
                    this._result = value ? new ActivityResult?(this.result) : null;
                }
            }
        }

        private bool ShouldSerializeresult()
        {
            return this.resultSpecified;
        }

        private void Resetresult()
        {
            this.resultSpecified = false;
        }

    }

}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// A message with no fields; an instance built in code writes nothing when serialized.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaWinNumRequest"), Serializable]
    public class CarnivalArenaWinNumRequest : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// num at tag 1 and has_reward at tag 2, each optional and each read as 0 when absent. A
    /// response carrying only num therefore shows has_reward as 0 with has_rewardSpecified false.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaWinNumResponse"), Serializable]
    public class CarnivalArenaWinNumResponse : IExtensible
    {
        private int? _num;
        private int? _has_reward;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement)]
        public int num
        {
            get
            {
                int? nullable = this._num;
                // A missing tag 1 gives 0 here, which reads the same as a count of 0 that was
                // sent.
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._num = new int?(value);
            }
        }
        [Browsable(false), XmlIgnore]
        public bool numSpecified
        {
            get
            {
                return this._num.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._num;
                if (flag == !nullable.HasValue)
                {
                    // Stores the current num only when presence is switched on from absent, which
                    // makes that value 0.
                    this._num = value ? new int?(this.num) : null;
                }
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        private bool ShouldSerializenum()
        {
            return this.numSpecified;
        }

        private void Resetnum()
        {
            this.numSpecified = false;
        }
        [XmlIgnore, Browsable(false)]
        public bool has_rewardSpecified
        {
            get
            {
                return this._has_reward.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._has_reward;
                if (flag == !nullable.HasValue)
                {
                    // When this turns presence on, the stored value is the getter's 0, because the
                    // field was absent just before.
                    this._has_reward = value ? new int?(this.has_reward) : null;
                }
            }
        }

        [ProtoMember(2, IsRequired=false, Name="has_reward", DataFormat=DataFormat.TwosComplement)]
        public int has_reward
        {
            get
            {
                int? nullable = this._has_reward;
                // Falls back to 0 in the same way as num; the two fields share no state.
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._has_reward = new int?(value);
            }
        }

        /// <summary>
        /// Called by protobuf-net while writing; false keeps tag 2 off the wire.
        /// </summary>
        private bool ShouldSerializehas_reward()
        {
            return this.has_rewardSpecified;
        }

        private void Resethas_reward()
        {
            this.has_rewardSpecified = false;
        }
    }

}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// One optional id at tag 1; an id assigned as 0 is still sent, unlike one never assigned.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaWinNumRewardRequest"), Serializable]
    public class CarnivalArenaWinNumRewardRequest : IExtensible
    {
        private int? _id;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                int? nullable = this._id;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._id = new int?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Runs during serialization. When it returns false, tag 1 is skipped, so the receiver sees
        /// no id at all rather than an id of 0.
        /// </summary>
        private bool ShouldSerializeid()
        {
            return this.idSpecified;
        }

        private void Resetid()
        {
            this.idSpecified = false;
        }

        [Browsable(false), XmlIgnore]
        public bool idSpecified
        {
            get
            {
                return this._id.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._id;
                if (flag == !nullable.HasValue)
                {
                    // Same toggle as the other id flags: absent to present stores 0, and present
                    // to absent clears.
                    this._id = value ? new int?(this.id) : null;
                }
            }
        }
    }

}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// One optional result at tag 1 with ACTIVITY_SUCCESS as the value read when the field is
    /// absent.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaWinNumRewardResponse"), Serializable]
    public class CarnivalArenaWinNumRewardResponse : IExtensible
    {
        private ActivityResult? _result;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public ActivityResult result
        {
            get
            {
                ActivityResult? nullable = this._result;
                // Returns the decoded or assigned value when present, and ACTIVITY_SUCCESS
                // otherwise.
                return (!nullable.HasValue ? ActivityResult.ACTIVITY_SUCCESS : nullable.Value);
            }
            set
            {
                this._result = new ActivityResult?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool resultSpecified
        {
            get
            {
                return this._result.HasValue;
            }
            set
            {
                bool flag = value;
                ActivityResult? nullable = this._result;
                if (flag == !nullable.HasValue)
                {
                    // Making an absent result present turns the fallback into a stored value that
                    // will be serialized.
                    this._result = value ? new ActivityResult?(this.result) : null;
                }
            }
        }

        private bool ShouldSerializeresult()
        {
            return this.resultSpecified;
        }

        /// <summary>
        /// Clears result, so it is omitted on the next write and the getter falls back again.
        /// </summary>
        private void Resetresult()
        {
            this.resultSpecified = false;
        }
    }
}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Field-less message; besides its type, it can hold only extension data.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaTopRankRequest"), Serializable]
    public class CarnivalArenaTopRankRequest : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Reports rank at tag 1 and has_reward at tag 2. An unset rank reads 0, the same as a sent
    /// rank of 0, so rankSpecified is the only way to know whether the sender included it.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaTopRankResponse"), Serializable]
    public class CarnivalArenaTopRankResponse : IExtensible
    {
        private int? _rank;
        private int? _has_reward;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement)]
        public int rank
        {
            get
            {
                int? nullable = this._rank;
                // Gives 0 for an absent rank; callers that treat 0 as a real rank must check
                // rankSpecified first.
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._rank = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool rankSpecified
        {
            get
            {
                return this._rank.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._rank;
                if (flag == !nullable.HasValue)
                {
                    // Switching presence on from absent stores 0 as the rank, and switching it off
                    // discards the stored rank.
                    this._rank = value ? new int?(this.rank) : null;
                }
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        /// <summary>
        /// Lets protobuf-net skip tag 1 when rank was never set or has been reset.
        /// </summary>
        private bool ShouldSerializerank()
        {
            return this.rankSpecified;
        }

        private void Resetrank()
        {
            this.rankSpecified = false;
        }

        [XmlIgnore, Browsable(false)]
        public bool has_rewardSpecified
        {
            get
            {
                return this._has_reward.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._has_reward;
                if (flag == !nullable.HasValue)
                {
                    // Switching presence on stores the current has_reward, which is 0 because the
                    // field was absent; switching off clears it.
                    this._has_reward = value ? new int?(this.has_reward) : null;
                }
            }
        }

        /// <summary>
        /// Tag 2, written only while has_rewardSpecified is true.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="has_reward", DataFormat=DataFormat.TwosComplement)]
        public int has_reward
        {
            get
            {
                int? nullable = this._has_reward;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._has_reward = new int?(value);
            }
        }

        private bool ShouldSerializehas_reward()
        {
            return this.has_rewardSpecified;
        }

        private void Resethas_reward()
        {
            this.has_rewardSpecified = false;
        }
    }
}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// One optional id at tag 1, read as 0 when it is absent.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaTopRankRewardRequest"), Serializable]
    public class CarnivalArenaTopRankRewardRequest : IExtensible
    {
        private int? _id;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                int? nullable = this._id;
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._id = new int?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// false here means tag 1 is absent from the bytes, which the other side reads back as id 0
        /// with idSpecified false.
        /// </summary>
        private bool ShouldSerializeid()
        {
            return this.idSpecified;
        }

        private void Resetid()
        {
            this.idSpecified = false;
        }

        [Browsable(false), XmlIgnore]
        public bool idSpecified
        {
            get
            {
                return this._id.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._id;
                if (flag == !nullable.HasValue)
                {
                    // Reached only when the requested presence differs from the current one, so it
                    // never overwrites an id already set.
                    this._id = value ? new int?(this.id) : null;
                }
            }
        }
    }

}

namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// One optional result at tag 1, read as ACTIVITY_SUCCESS when the bytes did not include it.
    /// </summary>
    [ProtoContract(Name="CarnivalArenaTopRankRewardResponse"), Serializable]
    public class CarnivalArenaTopRankRewardResponse : IExtensible
    {
        private ActivityResult? _result;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public ActivityResult result
        {
            get
            {
                ActivityResult? nullable = this._result;
                // Unset falls back to ACTIVITY_SUCCESS, just as in the other result fields.
                return (!nullable.HasValue ? ActivityResult.ACTIVITY_SUCCESS : nullable.Value);
            }
            set
            {
                this._result = new ActivityResult?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool resultSpecified
        {
            get
            {
                return this._result.HasValue;
            }
            set
            {
                bool flag = value;
                ActivityResult? nullable = this._result;
                if (flag == !nullable.HasValue)
                {
                    // Present to absent clears the value; absent to present stores
                    // ACTIVITY_SUCCESS so it is written explicitly.
                    this._result = value ? new ActivityResult?(this.result) : null;
                }
            }
        }

        private bool ShouldSerializeresult()
        {
            return this.resultSpecified;
        }

        private void Resetresult()
        {
            this.resultSpecified = false;
        }
    }
}

namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Contains no fields; an instance built in code serializes to an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name="CarnivalTowerWinRequest")]
    public class CarnivalTowerWinRequest : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// num at tag 1 and has_reward at tag 2, each independently optional and read as 0 when absent.
    /// </summary>
    [Serializable, ProtoContract(Name="CarnivalTowerWinResponse")]
    public class CarnivalTowerWinResponse : IExtensible
    {
        private int? _num;
        private int? _has_reward;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement)]
        public int num
        {
            get
            {
                int? nullable = this._num;
                // A missing tag 1 and an explicit 0 both read as 0 here; numSpecified
                // distinguishes them.
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._num = new int?(value);
            }
        }
        [Browsable(false), XmlIgnore]
        public bool numSpecified
        {
            get
            {
                return this._num.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._num;
                if (flag == !nullable.HasValue)
                {
                    // Absent to present stores 0; present to absent clears the stored count.
                    this._num = value ? new int?(this.num) : null;
                }
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        private bool ShouldSerializenum()
        {
            return this.numSpecified;
        }

        private void Resetnum()
        {
            this.numSpecified = false;
        }

        [Browsable(false), XmlIgnore]
        public bool has_rewardSpecified
        {
            get
            {
                return this._has_reward.HasValue;
            }
            set
            {
                bool flag = value;
                int? nullable = this._has_reward;
                if (flag == !nullable.HasValue)
                {
                    // Only a change of state reaches here, so has_rewardSpecified = true never
                    // replaces a value already stored.
                    this._has_reward = value ? new int?(this.has_reward) : null;
                }
            }
        }

        [ProtoMember(2, IsRequired=false, Name="has_reward", DataFormat=DataFormat.TwosComplement)]
        public int has_reward
        {
            get
            {
                int? nullable = this._has_reward;
                // Falls back to 0 when has_reward was never assigned or decoded.
                return (!nullable.HasValue ? 0 : nullable.Value);
            }
            set
            {
                this._has_reward = new int?(value);
            }
        }

        private bool ShouldSerializehas_reward()
        {
            // Returning false keeps tag 2 out of the serialized message.
            return this.has_rewardSpecified;
        }

        private void Resethas_reward()
        {
            // Clears has_reward, so it reads 0 and is omitted until assigned again.
            this.has_rewardSpecified = false;
        }
    }
	
}
