/*
 * Declares protobuf-net contracts for three messages. One request carries a single optional
 * item_id, and a response carries optional military_num and last_military_time.
 * GetForcesWarMainRequest declares no fields. Each optional int uses a nullable backing field so
 * that absence can be told from zero, with Specified, ShouldSerialize and Reset members giving the
 * serializer presence control, and every type keeps unknown wire fields in its extension object.
 */
namespace com.torlebex.xxjn.proto
{
	using System;
	using ProtoBuf;

	[Serializable]
	[ProtoContract(Name = @"AddMilitaryNumRequest")]
	public class AddMilitaryNumRequest : IExtensible
	{

		/// <summary>
		/// Null until it is assigned or read from the wire; assigning 0 still counts as present,
		/// and the zero is written.
		/// </summary>
		private int? _item_id;
		[ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id
		{
			get
			{
				return _item_id ?? default(int);
			}
			set
			{
				_item_id = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool item_idSpecified
		{
			get
			{
				return _item_id != null;
			}
			set
			{
				// Changes state only on a mismatch: setting true on a null field stores 0 from the
				// getter, setting false on a set field clears it, and any other call does nothing.
				if (value == (_item_id == null))
				{
					_item_id = ((value) ? item_id : (int?)null);
				}
			}
		}
		/// <summary>
		/// protobuf-net calls this by name, so item_id is skipped on write while it is absent.
		/// </summary>
		private bool ShouldSerializeitem_id()
		{
			return item_idSpecified;
		}
		private void Resetitem_id()
		{
			item_idSpecified = false;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable]
	[ProtoContract(Name = @"AddMilitaryNumResponse")]
	public class AddMilitaryNumResponse : IExtensible
	{

		/// <summary>
		/// Same presence pattern as item_id: reads 0 when absent, and military_numSpecified tells a
		/// real 0 from no value.
		/// </summary>
		private int? _military_num;

		[ProtoMember(1, IsRequired = false, Name = @"military_num", DataFormat = DataFormat.TwosComplement)]
		public int military_num
		{
			get
			{
				return _military_num ?? default(int);
			}
			set
			{
				_military_num = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool military_numSpecified
		{
			get
			{
				return _military_num != null;
			}
			set
			{
				if (value == (_military_num == null))
				{
					_military_num = ((value) ? military_num : (int?)null);
				}
			}
		}
		private bool ShouldSerializemilitary_num()
		{
			return military_numSpecified;
		}

		private void Resetmilitary_num()
		{
			military_numSpecified = false;
		}

		/// <summary>
		/// Reads 0 when absent, so check last_military_timeSpecified before treating 0 as a real
		/// value.
		/// </summary>
		private int? _last_military_time;

		/// <summary>
		/// TwosComplement, so a negative value is written as a ten-byte varint.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"last_military_time", DataFormat = DataFormat.TwosComplement)]
		public int last_military_time
		{
			get
			{
				return _last_military_time ?? default(int);
			}
			set
			{
				_last_military_time = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool last_military_timeSpecified
		{
			get
			{
				return _last_military_time != null;
			}
			set
			{
				if (value == (_last_military_time == null))
				{
					_last_military_time = ((value) ? last_military_time : (int?)null);
				}
			}
		}
		private bool ShouldSerializelast_military_time()
		{
			return last_military_timeSpecified;
		}
		private void Resetlast_military_time()
		{
			last_military_timeSpecified = false;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
    
	/// <summary>
	/// With no declared fields, an instance without extension data serializes to zero bytes; its
	/// only state is the extension object, which keeps any fields a sender includes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name = @"GetForcesWarMainRequest")]
	public class GetForcesWarMainRequest : IExtensible
	{

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
