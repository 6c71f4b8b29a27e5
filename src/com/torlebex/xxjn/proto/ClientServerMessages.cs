/*
 * Defines protobuf-net message contracts exchanged between client and server, as paired request
 * and response classes whose public properties map to numbered protobuf fields. Every field is
 * optional and kept in a nullable backing field, where null means the field is absent from the
 * message. The getters turn absence into an empty string or zero, and a companion Specified
 * property plus private ShouldSerialize and Reset methods expose and control that presence.
 * Serialization writes only present fields, so a value set explicitly, even "" or 0, is sent,
 * while an untouched one is left out. Each class also keeps an extension object so that fields it
 * does not declare survive a read and write round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// Seven string fields tagged 1 to 7. The tag numbers, not the property names, identify fields
	/// on the wire, so changing or reusing a tag breaks messages exchanged with peers built from
	/// the old layout.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetVivoSignRequest")]
	public class GetVivoSignRequest : IExtensible
	{
		/// <summary>
		/// Null means role_id was never set or was cleared; it is the only presence state the class
		/// keeps for this field.
		/// </summary>
		private string _role_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string role_id
		{
			// An absent field reads as "", so callers cannot tell absent from explicitly empty by
			// the value alone; check role_idSpecified for that.
			get
			{
				return this._role_id ?? "";
			}
			// Assigning null clears presence, so role_idSpecified turns false and nothing is
			// written. Assigning "" keeps the field present, and it is written as an empty string.
			set
			{
				this._role_id = value;
			}
		}
		/// <summary>
		/// Hidden from XML serialization and from property-grid designers, so only the real value
		/// appears there.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool role_idSpecified
		{
			get
			{
				return this._role_id != null;
			}
			// The flag is true only when the requested state differs from the current one. With
			// the field null, setting true stores the getter's "" and marks the field present.
			// With "abc" stored, setting true changes nothing, while setting false stores null and
			// the text is lost.
			set
			{
				bool flag = value == (this._role_id == null);
				if (flag)
				{
					// Reading through the getter rather than the field is what turns null into ""
					// when presence is switched on.
					this._role_id = (value ? this.role_id : null);
				}
			}
		}
		/// <summary>
		/// Found by name through the ShouldSerialize convention, so renaming the property without
		/// renaming this method breaks the link. A false result leaves the field out of the output.
		/// </summary>
		private bool ShouldSerializerole_id()
		{
			return this.role_idSpecified;
		}
		/// <summary>
		/// Found by name through the Reset convention; it returns the field to absent rather than
		/// to "".
		/// </summary>
		private void Resetrole_id()
		{
			this.role_idSpecified = false;
		}
		private string _cpOrderId;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="cpOrderId", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string cpOrderId
		{
			get
			{
				return this._cpOrderId ?? "";
			}
			set
			{
				this._cpOrderId = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool cpOrderIdSpecified
		{
			get
			{
				return this._cpOrderId != null;
			}
			set
			{
				bool flag = value == (this._cpOrderId == null);
				if (flag)
				{
					this._cpOrderId = (value ? this.cpOrderId : null);
				}
			}
		}
		private bool ShouldSerializecpOrderId()
		{
			return this.cpOrderIdSpecified;
		}
		private void ResetcpOrderId()
		{
			this.cpOrderIdSpecified = false;
		}
		/// <summary>
		/// extInfo is carried as an opaque string; nothing in this class parses or validates it.
		/// </summary>
		private string _extInfo;
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="extInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string extInfo
		{
			get
			{
				return this._extInfo ?? "";
			}
			set
			{
				this._extInfo = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool extInfoSpecified
		{
			get
			{
				return this._extInfo != null;
			}
			set
			{
				bool flag = value == (this._extInfo == null);
				if (flag)
				{
					this._extInfo = (value ? this.extInfo : null);
				}
			}
		}
		private bool ShouldSerializeextInfo()
		{
			return this.extInfoSpecified;
		}
		private void ResetextInfo()
		{
			this.extInfoSpecified = false;
		}
		private string _notifyUrl;
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="notifyUrl", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string notifyUrl
		{
			get
			{
				return this._notifyUrl ?? "";
			}
			set
			{
				this._notifyUrl = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool notifyUrlSpecified
		{
			get
			{
				return this._notifyUrl != null;
			}
			set
			{
				bool flag = value == (this._notifyUrl == null);
				if (flag)
				{
					this._notifyUrl = (value ? this.notifyUrl : null);
				}
			}
		}
		private bool ShouldSerializenotifyUrl()
		{
			return this.notifyUrlSpecified;
		}
		private void ResetnotifyUrl()
		{
			this.notifyUrlSpecified = false;
		}
		/// <summary>
		/// orderAmount is a string on the wire, so no number format or range is enforced here;
		/// whatever text is set is sent as is.
		/// </summary>
		private string _orderAmount;
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="orderAmount", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string orderAmount
		{
			get
			{
				return this._orderAmount ?? "";
			}
			set
			{
				this._orderAmount = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool orderAmountSpecified
		{
			get
			{
				return this._orderAmount != null;
			}
			set
			{
				bool flag = value == (this._orderAmount == null);
				if (flag)
				{
					this._orderAmount = (value ? this.orderAmount : null);
				}
			}
		}
		private bool ShouldSerializeorderAmount()
		{
			return this.orderAmountSpecified;
		}
		private void ResetorderAmount()
		{
			this.orderAmountSpecified = false;
		}
		private string _orderDesc;
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="orderDesc", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string orderDesc
		{
			get
			{
				return this._orderDesc ?? "";
			}
			set
			{
				this._orderDesc = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool orderDescSpecified
		{
			get
			{
				return this._orderDesc != null;
			}
			set
			{
				bool flag = value == (this._orderDesc == null);
				if (flag)
				{
					this._orderDesc = (value ? this.orderDesc : null);
				}
			}
		}
		private bool ShouldSerializeorderDesc()
		{
			return this.orderDescSpecified;
		}
		private void ResetorderDesc()
		{
			this.orderDescSpecified = false;
		}
		private string _orderTitle;
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="orderTitle", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string orderTitle
		{
			get
			{
				return this._orderTitle ?? "";
			}
			set
			{
				this._orderTitle = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool orderTitleSpecified
		{
			get
			{
				return this._orderTitle != null;
			}
			set
			{
				bool flag = value == (this._orderTitle == null);
				if (flag)
				{
					this._orderTitle = (value ? this.orderTitle : null);
				}
			}
		}
		private bool ShouldSerializeorderTitle()
		{
			return this.orderTitleSpecified;
		}
		private void ResetorderTitle()
		{
			this.orderTitleSpecified = false;
		}
		/// <summary>
		/// Holds wire fields the contract does not declare, so they are written back out if the
		/// message is serialized again. Extensible.GetExtensionObject creates it lazily, only when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Two string fields, order_id at tag 1 and signature at tag 2, using the same
	/// null-means-absent pattern as the request.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetVivoSignResponse")]
	public class GetVivoSignResponse : IExtensible
	{
		private string _order_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="order_id", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string order_id
		{
			get
			{
				return this._order_id ?? "";
			}
			set
			{
				this._order_id = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool order_idSpecified
		{
			get
			{
				return this._order_id != null;
			}
			set
			{
				// The same presence toggle: turning order_idSpecified on for an absent id stores
				// "", and turning it off discards any stored id.
				bool flag = value == (this._order_id == null);
				if (flag)
				{
					this._order_id = (value ? this.order_id : null);
				}
			}
		}
		private bool ShouldSerializeorder_id()
		{
			return this.order_idSpecified;
		}
		private void Resetorder_id()
		{
			this.order_idSpecified = false;
		}
		private string _signature;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="signature", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string signature
		{
			get
			{
				return this._signature ?? "";
			}
			set
			{
				this._signature = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool signatureSpecified
		{
			get
			{
				return this._signature != null;
			}
			set
			{
				bool flag = value == (this._signature == null);
				if (flag)
				{
					this._signature = (value ? this.signature : null);
				}
			}
		}
		private bool ShouldSerializesignature()
		{
			return this.signatureSpecified;
		}
		private void Resetsignature()
		{
			this.signatureSpecified = false;
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Three optional strings. ext_info here sits at tag 3 under an underscore name, separate from
	/// extInfo in GetVivoSignRequest; each ProtoMember Name is the field name used in the schema.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AmCreateOrderRequest")]
	public class AmCreateOrderRequest : IExtensible
	{
		private string _user_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="user_id", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string user_id
		{
			get
			{
				return this._user_id ?? "";
			}
			set
			{
				this._user_id = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool user_idSpecified
		{
			get
			{
				return this._user_id != null;
			}
			set
			{
				bool flag = value == (this._user_id == null);
				if (flag)
				{
					this._user_id = (value ? this.user_id : null);
				}
			}
		}
		private bool ShouldSerializeuser_id()
		{
			return this.user_idSpecified;
		}
		private void Resetuser_id()
		{
			this.user_idSpecified = false;
		}
		private string _subject;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="subject", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string subject
		{
			get
			{
				return this._subject ?? "";
			}
			set
			{
				this._subject = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool subjectSpecified
		{
			get
			{
				return this._subject != null;
			}
			set
			{
				bool flag = value == (this._subject == null);
				if (flag)
				{
					this._subject = (value ? this.subject : null);
				}
			}
		}
		private bool ShouldSerializesubject()
		{
			return this.subjectSpecified;
		}
		private void Resetsubject()
		{
			this.subjectSpecified = false;
		}
		private string _ext_info;
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="ext_info", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string ext_info
		{
			get
			{
				return this._ext_info ?? "";
			}
			set
			{
				this._ext_info = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool ext_infoSpecified
		{
			get
			{
				return this._ext_info != null;
			}
			set
			{
				bool flag = value == (this._ext_info == null);
				if (flag)
				{
					this._ext_info = (value ? this.ext_info : null);
				}
			}
		}
		private bool ShouldSerializeext_info()
		{
			return this.ext_infoSpecified;
		}
		private void Resetext_info()
		{
			this.ext_infoSpecified = false;
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Carries only order_id at tag 1. A received message without that field reads back as "" with
	/// order_idSpecified false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AmCreateOrderResponse")]
	public class AmCreateOrderResponse : IExtensible
	{
		private string _order_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="order_id", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string order_id
		{
			get
			{
				return this._order_id ?? "";
			}
			set
			{
				this._order_id = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool order_idSpecified
		{
			get
			{
				return this._order_id != null;
			}
			set
			{
				bool flag = value == (this._order_id == null);
				if (flag)
				{
					this._order_id = (value ? this.order_id : null);
				}
			}
		}
		private bool ShouldSerializeorder_id()
		{
			return this.order_idSpecified;
		}
		private void Resetorder_id()
		{
			this.order_idSpecified = false;
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Declares no fields, so an instance serializes to zero bytes unless its extension object
	/// holds captured unknown fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetFistInfoRequest")]
	public class GetFistInfoRequest : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Four int32 fields under tags 1, 2, 4 and 5. This class declares no tag 3, so a tag 3 value
	/// read from the wire lands in the extension object rather than in a property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetFistInfoResponse")]
	public class GetFistInfoResponse : IExtensible
	{
		/// <summary>
		/// Nullable so that an explicit 0 can still be sent, while an unset count is left out.
		/// </summary>
		private int? _wins;
		/// <summary>
		/// TwosComplement writes plain varints. Small non-negative numbers take one or two bytes,
		/// but any negative number takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="wins", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int wins
		{
			// An absent count reads as 0, the same as a sent 0; only winsSpecified tells the two
			// apart.
			get
			{
				return this._wins ?? 0;
			}
			set
			{
				// Any int, including 0 or a negative number, marks the field present.
				this._wins = new int?(value);
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool winsSpecified
		{
			get
			{
				return this._wins != null;
			}
			// With _wins null, setting true stores 0 and marks it present. With 5 stored, setting
			// false stores null and the 5 is lost, while setting true keeps the 5.
			set
			{
				bool flag = value == (this._wins == null);
				if (flag)
				{
					this._wins = (value ? new int?(this.wins) : default(int?));
				}
			}
		}
		private bool ShouldSerializewins()
		{
			return this.winsSpecified;
		}
		private void Resetwins()
		{
			this.winsSpecified = false;
		}
		private int? _fails;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="fails", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int fails
		{
			get
			{
				return this._fails ?? 0;
			}
			set
			{
				this._fails = new int?(value);
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool failsSpecified
		{
			get
			{
				return this._fails != null;
			}
			set
			{
				bool flag = value == (this._fails == null);
				if (flag)
				{
					this._fails = (value ? new int?(this.fails) : default(int?));
				}
			}
		}
		private bool ShouldSerializefails()
		{
			return this.failsSpecified;
		}
		private void Resetfails()
		{
			this.failsSpecified = false;
		}
		/// <summary>
		/// Declared under tag 4, not 3, so it must stay under 4 to match the data already
		/// exchanged.
		/// </summary>
		private int? _equal;
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="equal", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int equal
		{
			get
			{
				return this._equal ?? 0;
			}
			set
			{
				this._equal = new int?(value);
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool equalSpecified
		{
			get
			{
				return this._equal != null;
			}
			set
			{
				bool flag = value == (this._equal == null);
				if (flag)
				{
					this._equal = (value ? new int?(this.equal) : default(int?));
				}
			}
		}
		private bool ShouldSerializeequal()
		{
			return this.equalSpecified;
		}
		private void Resetequal()
		{
			this.equalSpecified = false;
		}
		/// <summary>
		/// Tag 5, the last field of this message. It follows the same pattern, so an unset count
		/// reads as 0.
		/// </summary>
		private int? _fist_num;
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="fist_num", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int fist_num
		{
			get
			{
				return this._fist_num ?? 0;
			}
			set
			{
				this._fist_num = new int?(value);
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool fist_numSpecified
		{
			get
			{
				return this._fist_num != null;
			}
			set
			{
				bool flag = value == (this._fist_num == null);
				if (flag)
				{
					this._fist_num = (value ? new int?(this.fist_num) : default(int?));
				}
			}
		}
		private bool ShouldSerializefist_num()
		{
			return this.fist_numSpecified;
		}
		private void Resetfist_num()
		{
			this.fist_numSpecified = false;
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// An int type at tag 1 and a string matrix at tag 2. The two kinds of field differ only in
	/// their absent default, 0 against "", and in their wire encoding.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MatchFistRequest")]
	public class MatchFistRequest : IExtensible
	{
		private int? _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get
			{
				// An unset type reads as 0, so code that treats 0 as a meaningful type must check
				// typeSpecified to tell it from absence.
				return this._type ?? 0;
			}
			set
			{
				this._type = new int?(value);
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get
			{
				return this._type != null;
			}
			set
			{
				bool flag = value == (this._type == null);
				if (flag)
				{
					this._type = (value ? new int?(this.type) : default(int?));
				}
			}
		}
		private bool ShouldSerializetype()
		{
			return this.typeSpecified;
		}
		private void Resettype()
		{
			this.typeSpecified = false;
		}
		/// <summary>
		/// matrix is sent as an opaque string; no structure inside it is checked here.
		/// </summary>
		private string _matrix;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="matrix", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string matrix
		{
			get
			{
				return this._matrix ?? "";
			}
			set
			{
				this._matrix = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool matrixSpecified
		{
			get
			{
				return this._matrix != null;
			}
			set
			{
				bool flag = value == (this._matrix == null);
				if (flag)
				{
					this._matrix = (value ? this.matrix : null);
				}
			}
		}
		private bool ShouldSerializematrix()
		{
			return this.matrixSpecified;
		}
		private void Resetmatrix()
		{
			this.matrixSpecified = false;
		}
		/// <summary>
		/// Each instance keeps its own extension object, so unknown fields read into one message
		/// are not shared with another.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
