/*
 * Defines a ProtoBuf message that holds sixteen optional boolean flags under tags 1 to 16, and
 * also keeps any unknown fields it receives. Each flag is stored in a nullable bool, where null
 * means the field is absent. The public property reads absent as false, and any assignment marks
 * the field present. The paired Specified property reports or changes presence. protobuf-net finds
 * the ShouldSerialize and Reset methods by name: it calls the first to decide whether to write a
 * field and the second to clear it.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// The contract name is the message name used in the ProtoBuf schema; the Serializable
	/// attribute also allows field-based .NET serialization of the nullable fields below.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"GetAllActStateResponse")]
	public class GetAllActStateResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each backing field is null until a value is read from the wire or assigned, which lets
		/// an explicit false be told apart from a field that was never sent.
		/// </summary>
		private bool? _Dial;
		private bool? _OnlineGift;
		private bool? _Week;
		private bool? _TimeExchange;
		private bool? _TimeBuy;
		private bool? _GroupBuy;
		private bool? _BuyWithOne;
		private bool? _RechargeGift;
		private bool? _CostGift;
		private bool? _RechargeMore;
		private bool? _Arena;
		private bool? _BuildGold;
		private bool? _BuildDiamondSoul;
		private bool? _BuildDiamondEquip;
		private bool? _BuildRateSoul;
		private bool? _ExclusiveExchange;
		/// <summary>
		/// Holds wire fields whose tags this class does not declare, so they can be written back
		/// out; it stays null until the extension helper creates it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Tag 1 identifies this field on the wire, not the property name. Changing the number
		/// breaks compatibility with peers using the same schema. Because it is optional, a message
		/// without tag 1 leaves _Dial null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"Dial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Dial
		{
			// An absent field reads as false, so this getter alone cannot show whether the peer
			// sent false or nothing; check DialSpecified for that.
			get { return _Dial ?? default(bool); }
			// Any assignment, including false, makes the field present, so it will be serialized
			// from then on.
			set { _Dial = value; }
		}
		/// <summary>
		/// XmlIgnore keeps this presence flag out of XML serialization, and Browsable(false) hides
		/// it from property grids; only the value property is meant to be shown.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool DialSpecified
		{
			get { return _Dial != null; }
			// The setter acts only when the requested state differs from the current one. For
			// example, with _Dial null, setting true stores Dial, which is false, giving an
			// explicit false. With _Dial holding true, setting false clears it to null. Setting
			// true on a field that is already present keeps its stored value.
			set { if (value == (_Dial == null)) _Dial = value ? Dial : (bool?)null; }
		}
		/// <summary>
		/// protobuf-net looks up this method by the ShouldSerialize-plus-member-name convention;
		/// returning false skips writing tag 1 entirely.
		/// </summary>
		private bool ShouldSerializeDial() { return DialSpecified; }
		/// <summary>
		/// Called by protobuf-net by naming convention to reset the member; it returns the field to
		/// the absent state rather than to an explicit false.
		/// </summary>
		private void ResetDial() { DialSpecified = false; }

		/// <summary>
		/// Tag 2 follows the same presence rules as Dial; each flag has its own nullable backing
		/// field, so presence is tracked per tag.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"OnlineGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool OnlineGift
		{
			get { return _OnlineGift ?? default(bool); }
			set { _OnlineGift = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool OnlineGiftSpecified
		{
			get { return _OnlineGift != null; }
			set { if (value == (_OnlineGift == null)) _OnlineGift = value ? OnlineGift : (bool?)null; }
		}
		private bool ShouldSerializeOnlineGift() { return OnlineGiftSpecified; }
		private void ResetOnlineGift() { OnlineGiftSpecified = false; }

		[ProtoMember(3, IsRequired = false, Name=@"Week", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Week
		{
			get { return _Week ?? default(bool); }
			set { _Week = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool WeekSpecified
		{
			get { return _Week != null; }
			// As with Dial, turning presence on for an absent Week stores false rather than true.
			set { if (value == (_Week == null)) _Week = value ? Week : (bool?)null; }
		}
		private bool ShouldSerializeWeek() { return WeekSpecified; }
		private void ResetWeek() { WeekSpecified = false; }

		[ProtoMember(4, IsRequired = false, Name=@"TimeExchange", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool TimeExchange
		{
			get { return _TimeExchange ?? default(bool); }
			set { _TimeExchange = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TimeExchangeSpecified
		{
			get { return _TimeExchange != null; }
			set { if (value == (_TimeExchange == null)) _TimeExchange = value ? TimeExchange : (bool?)null; }
		}
		private bool ShouldSerializeTimeExchange() { return TimeExchangeSpecified; }
		private void ResetTimeExchange() { TimeExchangeSpecified = false; }

		/// <summary>
		/// Tag 5; the tag numbers run from 1 to 16 in declaration order, and a new flag needs an
		/// unused number to avoid clashing with existing wire data.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"TimeBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool TimeBuy
		{
			get { return _TimeBuy ?? default(bool); }
			set { _TimeBuy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TimeBuySpecified
		{
			get { return _TimeBuy != null; }
			set { if (value == (_TimeBuy == null)) _TimeBuy = value ? TimeBuy : (bool?)null; }
		}
		private bool ShouldSerializeTimeBuy() { return TimeBuySpecified; }
		private void ResetTimeBuy() { TimeBuySpecified = false; }

		[ProtoMember(6, IsRequired = false, Name=@"GroupBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool GroupBuy
		{
			get { return _GroupBuy ?? default(bool); }
			set { _GroupBuy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GroupBuySpecified
		{
			get { return _GroupBuy != null; }
			set { if (value == (_GroupBuy == null)) _GroupBuy = value ? GroupBuy : (bool?)null; }
		}
		private bool ShouldSerializeGroupBuy() { return GroupBuySpecified; }
		private void ResetGroupBuy() { GroupBuySpecified = false; }

		[ProtoMember(7, IsRequired = false, Name=@"BuyWithOne", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BuyWithOne
		{
			get { return _BuyWithOne ?? default(bool); }
			set { _BuyWithOne = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool BuyWithOneSpecified
		{
			get { return _BuyWithOne != null; }
			set { if (value == (_BuyWithOne == null)) _BuyWithOne = value ? BuyWithOne : (bool?)null; }
		}
		private bool ShouldSerializeBuyWithOne() { return BuyWithOneSpecified; }
		private void ResetBuyWithOne() { BuyWithOneSpecified = false; }

		/// <summary>
		/// Tag 8 uses the same optional encoding; a sender that never sets RechargeGift leaves it
		/// absent, and the receiver still reads false.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"RechargeGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool RechargeGift
		{
			get { return _RechargeGift ?? default(bool); }
			set { _RechargeGift = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RechargeGiftSpecified
		{
			get { return _RechargeGift != null; }
			set { if (value == (_RechargeGift == null)) _RechargeGift = value ? RechargeGift : (bool?)null; }
		}
		private bool ShouldSerializeRechargeGift() { return RechargeGiftSpecified; }
		private void ResetRechargeGift() { RechargeGiftSpecified = false; }

		[ProtoMember(9, IsRequired = false, Name=@"CostGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool CostGift
		{
			get { return _CostGift ?? default(bool); }
			set { _CostGift = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool CostGiftSpecified
		{
			get { return _CostGift != null; }
			set { if (value == (_CostGift == null)) _CostGift = value ? CostGift : (bool?)null; }
		}
		private bool ShouldSerializeCostGift() { return CostGiftSpecified; }
		private void ResetCostGift() { CostGiftSpecified = false; }

		[ProtoMember(10, IsRequired = false, Name=@"RechargeMore", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool RechargeMore
		{
			get { return _RechargeMore ?? default(bool); }
			set { _RechargeMore = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RechargeMoreSpecified
		{
			get { return _RechargeMore != null; }
			set { if (value == (_RechargeMore == null)) _RechargeMore = value ? RechargeMore : (bool?)null; }
		}
		private bool ShouldSerializeRechargeMore() { return RechargeMoreSpecified; }
		private void ResetRechargeMore() { RechargeMoreSpecified = false; }

		/// <summary>
		/// Tag 11; the Arena members keep the value, Specified, ShouldSerialize and Reset set
		/// together, and renaming one of them without the others breaks the by-name lookup.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"Arena", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Arena
		{
			get { return _Arena ?? default(bool); }
			set { _Arena = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ArenaSpecified
		{
			get { return _Arena != null; }
			set { if (value == (_Arena == null)) _Arena = value ? Arena : (bool?)null; }
		}
		private bool ShouldSerializeArena() { return ArenaSpecified; }
		private void ResetArena() { ArenaSpecified = false; }

		/// <summary>
		/// Tag 12 is the first of four flags whose names begin with Build; each is still an
		/// independent optional bool.
		/// </summary>
		[ProtoMember(12, IsRequired = false, Name=@"BuildGold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BuildGold
		{
			get { return _BuildGold ?? default(bool); }
			set { _BuildGold = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool BuildGoldSpecified
		{
			get { return _BuildGold != null; }
			set { if (value == (_BuildGold == null)) _BuildGold = value ? BuildGold : (bool?)null; }
		}
		private bool ShouldSerializeBuildGold() { return BuildGoldSpecified; }
		private void ResetBuildGold() { BuildGoldSpecified = false; }

		[ProtoMember(13, IsRequired = false, Name=@"BuildDiamondSoul", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BuildDiamondSoul
		{
			get { return _BuildDiamondSoul ?? default(bool); }
			set { _BuildDiamondSoul = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool BuildDiamondSoulSpecified
		{
			get { return _BuildDiamondSoul != null; }
			set { if (value == (_BuildDiamondSoul == null)) _BuildDiamondSoul = value ? BuildDiamondSoul : (bool?)null; }
		}
		private bool ShouldSerializeBuildDiamondSoul() { return BuildDiamondSoulSpecified; }
		private void ResetBuildDiamondSoul() { BuildDiamondSoulSpecified = false; }

		[ProtoMember(14, IsRequired = false, Name=@"BuildDiamondEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BuildDiamondEquip
		{
			get { return _BuildDiamondEquip ?? default(bool); }
			set { _BuildDiamondEquip = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool BuildDiamondEquipSpecified
		{
			get { return _BuildDiamondEquip != null; }
			set { if (value == (_BuildDiamondEquip == null)) _BuildDiamondEquip = value ? BuildDiamondEquip : (bool?)null; }
		}
		private bool ShouldSerializeBuildDiamondEquip() { return BuildDiamondEquipSpecified; }
		private void ResetBuildDiamondEquip() { BuildDiamondEquipSpecified = false; }

		/// <summary>
		/// Tag 15; DataFormat.Default encodes bools as varints, so true and false each take one
		/// byte after the tag when present.
		/// </summary>
		[ProtoMember(15, IsRequired = false, Name=@"BuildRateSoul", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BuildRateSoul
		{
			get { return _BuildRateSoul ?? default(bool); }
			set { _BuildRateSoul = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool BuildRateSoulSpecified
		{
			get { return _BuildRateSoul != null; }
			set { if (value == (_BuildRateSoul == null)) _BuildRateSoul = value ? BuildRateSoul : (bool?)null; }
		}
		private bool ShouldSerializeBuildRateSoul() { return BuildRateSoulSpecified; }
		private void ResetBuildRateSoul() { BuildRateSoulSpecified = false; }

		/// <summary>
		/// Tag 16 is the highest tag declared here; higher tags arriving from a peer go to the
		/// extension object instead of being lost.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"ExclusiveExchange", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool ExclusiveExchange
		{
			get { return _ExclusiveExchange ?? default(bool); }
			set { _ExclusiveExchange = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ExclusiveExchangeSpecified
		{
			get { return _ExclusiveExchange != null; }
			set { if (value == (_ExclusiveExchange == null)) _ExclusiveExchange = value ? ExclusiveExchange : (bool?)null; }
		}
		/// <summary>
		/// Like the other ShouldSerialize methods, this is private and reached only through
		/// protobuf-net's name-based reflection, so it has no direct callers.
		/// </summary>
		private bool ShouldSerializeExclusiveExchange() { return ExclusiveExchangeSpecified; }
		private void ResetExclusiveExchange() { ExclusiveExchangeSpecified = false; }

		/// <summary>
		/// Explicit interface implementation: it passes the field by reference so the library
		/// helper can create and store the extension object on first use when createIfMissing is
		/// true. When createIfMissing is false and nothing was stored, no object is created.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
