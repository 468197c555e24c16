using System.Buffers;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Network
{
	/*
	filter 	enum ExchangeGalleryFilter 	Filter to apply to the results of this query
	persona 	string 	[optional] User name to fetch exchange items for as returned by GetPrefixMatch. If left out current user is used (Required for EGF_LATEST).
	keyword 	string 	[optional] Search keyword (Required for EGF_KEYWORD).
	type 	enum ExchangeItemTypes 	[optional] Asset type to search with or EXCHANGE_INVALIDTYPE to search all asset types.
	venue 	uint64 	[optional] Bit flag to restrict results to the given venue(s).
	uuid 	uint8[] 	[optional] Asset uuid to use as reference for search (Required for EGF_LIKE_AVG and EGF_LIKE_BEST).
	counter_value 	uint32 	[optional] Value of the reference counter.
	max_results 	uint32 	Maximum number of results to return.
	content_type 	enum ExchangeContentType 	[optional] Asset content type to search for or EGT_INVALIDTYPE to search all types.
	hashtag 	string 	[optional] Search a hashtag.
	sim_size 	enum ExchangeGallerySecondaryFilter 	[optional] Defines Sim sizes to return for filtered galleries. Currently combined with gallery download filters only.
	lot_size 	enum ExchangeGallerySecondaryFilter 	[optional] Defines lotsizes to return for filtered galleries. Currently combined with gallery download filters only.
	room_size 	enum ExchangeGallerySecondaryFilter 	[optional] Defines room sizes to return for filtered galleries. Currently combined with gallery download filters only.
	room_height 	enum ExchangeGalleryWallHeight 	[optional] Defines wall height to return for filtered galleries. Currently combined with gallery download filters only.
	price_range 	enum ExchangeGalleryPriceRange 	[optional] Describes the item price range to search. Currently combined with gallery download filters only.
	room_type 	uint64 	[optional] Bit flag to restrict results to the given room type(s). Currently combined with gallery download filters only.
	sku 	uint64 	[optional] Bit flag to restrict sims results to the given sku(s). Currently combined with gallery download filters only.
	language 	uint64 	[optional] Bit flag to restrict sims results to the given languages. Currently combined with gallery download filters only.
	modded 	uint64 	[optional] Bit flag to restrict results to the given mod or non-mod (0x01 = unmodded, 0x02 = modded). Currently combined with gallery download filters only.
	locked 	uint64 	[optional] Bit flag to restrict results to the given unlocked/default or locked status (0x01 = unlocked, 0x02 = locked). Currently combined with gallery download filters only.
	nucleusid 	uint64 	[optional] Query the personal gallery of the user with this nucleus id.
	exclusive_packs 	repeated Pack 	[optional] Bit flag to restrict results to the given pack(s). Currently combined with gallery download filters only.
	exclude_reported 	bool 	[optional] If set, reported items are filtered out.
	platform_filter 	enum ExchangeItemPlatformFilter 	[optional] Filter items by PC, Mac, or both (All).
	sku2 	uint64 	[optional] Bit flag to restrict sims results to the given pack(s). Currently combined with gallery download filters only.
	persona_type 	enum ExchangePersonaSearchType 	[optional] Search origin or known personas.
	nextToken 	string 	[optional] String token for storing the current offset into the query.
	favorites_nucleusid 	uint64 	[optional] Query the favorites gallery of the user with this nucleus id.
	body_type 	uint32 	[optional] Describes the body type to search. Currently combined with gallery download filters only.
	compatible_item_version 	uint32 	Compatible version with which the item is.
	download_count_range_min 	uint64 	The item's minimum download counterRange
	upload_time_range_start 	uint64 	The minimum Epoch timestamp that we are searching for for an item's upload time
	upload_time_range_end 	uint64 	The maximum Epoch timestamp that we are searching for for an item's upload time
	*/
	[ProtoContract]
	public class ExchangeCombinedSearch : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Undeclared fields are kept here so they survive reading a message and writing it back.
		/// </summary>
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Each nullable backing field records presence apart from value. Null means unset and not
		/// serialized, while the getter still returns the default.
		/// </summary>
		private ExchangeGalleryFilter? __pbn__filter;
		private string __pbn__persona;
		private string __pbn__keyword;
		private ExchangeItemTypes? __pbn__type;
		private ulong? __pbn__venue;
		private byte[] __pbn__uuid;
		private uint? __pbn__counter_value;
		private uint? __pbn__max_results;
		private ExchangeContentType? __pbn__content_type;
		private string __pbn__hashtag;
		private ExchangeGallerySecondaryFilter? __pbn__sim_size;
		private ExchangeGallerySecondaryFilter? __pbn__lot_size;
		private ExchangeGallerySecondaryFilter? __pbn__room_size;
		private ExchangeGalleryWallHeight? __pbn__room_height;
		private ExchangeGalleryPriceRange? __pbn__price_range;
		private ulong? __pbn__room_type;
		private ulong? __pbn__sku;
		private ulong? __pbn__language;
		private ulong? __pbn__modded;
		private ulong? __pbn__locked;
		private ulong? __pbn__nucleusid;
		private bool? __pbn__exclude_reported;
		private ExchangeItemPlatformFilter? __pbn__platform_filter;
		private ulong? __pbn__sku2;
		private ExchangePersonaSearchType? __pbn__persona_type;
		private string __pbn__nextToken;
		private ulong? __pbn__favorites_nucleusid;
		private ulong? __pbn__download_count_range_min;
		private ulong? __pbn__upload_time_range_start;
		private ulong? __pbn__upload_time_range_end;
		private uint? __pbn__body_type;
		private uint? __pbn__compatible_item_version;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Enum and number setters compare the backing field. Assigning EGF_TOP_FAVORITES to an
		/// unset filter stores it and notifies listeners, and it is then sent explicitly.
		/// </summary>
		[ProtoMember(1), DefaultValue(ExchangeGalleryFilter.EGF_TOP_FAVORITES)]
		public ExchangeGalleryFilter filter
		{
			get { return __pbn__filter ?? ExchangeGalleryFilter.EGF_TOP_FAVORITES; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__filter == value)
				{
					return;
				}
				__pbn__filter = value;
				__pb__this.OnPropertyChanged("filter");
			}
		}

		/// <summary>
		/// protobuf-net checks ShouldSerialize* before writing a member, so only members with a
		/// non-null backing field are written.
		/// </summary>
		public bool ShouldSerializefilter() => __pbn__filter != null;
		/// <summary>
		/// Reset* returns the field to unset without raising OnPropertyChanged, so listeners are
		/// not told the value went back to the default.
		/// </summary>
		public void Resetfilter() => __pbn__filter = null;

		[ProtoMember(2, IsRequired = false), DefaultValue("")]
		public string persona
		{
			// String setters compare the raw field. Assigning "" to an unset persona stores it,
			// marks it present and notifies. Per the field notes, leaving it unset searches the
			// current user.
			get { return __pbn__persona ?? ""; }
			set
			{
				var __pb__this = this;
				if (string.Equals(__pbn__persona, value, global::System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__persona = value;
				__pb__this.OnPropertyChanged("persona");
			}
		}

		public bool ShouldSerializepersona() => __pbn__persona != null;
		public void Resetpersona() => __pbn__persona = null;

		[ProtoMember(3, IsRequired = false), DefaultValue("")]
		public string keyword
		{
			get { return __pbn__keyword ?? ""; }
			set
			{
				var __pb__this = this;
				if (string.Equals(__pbn__keyword, value, global::System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__keyword = value;
				__pb__this.OnPropertyChanged("keyword");
			}
		}

		public bool ShouldSerializekeyword() => __pbn__keyword != null;
		public void Resetkeyword() => __pbn__keyword = null;

		/// <summary>
		/// EXCHANGE_INVALIDTYPE is the default and, per the field notes, searches all asset types.
		/// </summary>
		[ProtoMember(4), DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
		public ExchangeItemTypes type
		{
			get { return __pbn__type ?? ExchangeItemTypes.EXCHANGE_INVALIDTYPE; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__type == value)
				{
					return;
				}
				__pbn__type = value;
				__pb__this.OnPropertyChanged("type");
			}
		}

		public bool ShouldSerializetype() => __pbn__type != null;
		public void Resettype() => __pbn__type = null;

		/// <summary>
		/// Bit flags. 0 is both the unset reading and the default; assigning 0 to an unset venue
		/// still makes it present.
		/// </summary>
		[ProtoMember(5)]
		public ulong venue
		{
			get { return __pbn__venue ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__venue == value)
				{
					return;
				}
				__pbn__venue = value;
				__pb__this.OnPropertyChanged("venue");
			}
		}

		public bool ShouldSerializevenue() => __pbn__venue != null;
		public void Resetvenue() => __pbn__venue = null;

		/// <summary>
		/// The getter has no fallback and returns null when unset.
		/// </summary>
		[ProtoMember(6)]
		public byte[] uuid
		{
			get { return __pbn__uuid; }
			set
			{
				var __pb__this = this;
				// object.Equals on arrays compares references. A new array with equal bytes counts
				// as a change and notifies. Editing the stored array in place raises nothing, and
				// the edited bytes are what gets sent.
				if (object.Equals(__pb__this.uuid, value))
				{
					return;
				}
				__pbn__uuid = value;
				__pb__this.OnPropertyChanged("uuid");
			}
		}

		/// <summary>
		/// A zero-length array is not null, so it is still written.
		/// </summary>
		public bool ShouldSerializeuuid() => __pbn__uuid != null;
		public void Resetuuid() => __pbn__uuid = null;

		[ProtoMember(7)]
		public uint counter_value
		{
			get { return __pbn__counter_value ?? default(uint); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__counter_value == value)
				{
					return;
				}
				__pbn__counter_value = value;
				__pb__this.OnPropertyChanged("counter_value");
			}
		}

		public bool ShouldSerializecounter_value() => __pbn__counter_value != null;
		public void Resetcounter_value() => __pbn__counter_value = null;

		/// <summary>
		/// Unset reads as 0. Assigning 0 to an unset max_results stores it.
		/// </summary>
		[ProtoMember(8)]
		public uint max_results
		{
			get { return __pbn__max_results ?? default(uint); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__max_results == value)
				{
					return;
				}
				__pbn__max_results = value;
				__pb__this.OnPropertyChanged("max_results");
			}
		}

		public bool ShouldSerializemax_results() => __pbn__max_results != null;
		public void Resetmax_results() => __pbn__max_results = null;

		[ProtoMember(9), DefaultValue(ExchangeContentType.EGT_INVALIDTYPE)]
		public ExchangeContentType content_type
		{
			get { return __pbn__content_type ?? ExchangeContentType.EGT_INVALIDTYPE; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__content_type == value)
				{
					return;
				}
				__pbn__content_type = value;
				__pb__this.OnPropertyChanged("content_type");
			}
		}

		public bool ShouldSerializecontent_type() => __pbn__content_type != null;
		public void Resetcontent_type() => __pbn__content_type = null;

		[ProtoMember(10, IsRequired = false), DefaultValue("")]
		public string hashtag
		{
			get { return __pbn__hashtag ?? ""; }
			set
			{
				var __pb__this = this;
				if (string.Equals(__pbn__hashtag, value, global::System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__hashtag = value;
				__pb__this.OnPropertyChanged("hashtag");
			}
		}

		public bool ShouldSerializehashtag() => __pbn__hashtag != null;
		public void Resethashtag() => __pbn__hashtag = null;

		/// <summary>
		/// sim_size, lot_size and room_size share ExchangeGallerySecondaryFilter and all default to
		/// EGSF_ALL_SIMS.
		/// </summary>
		[ProtoMember(11), DefaultValue(ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS)]
		public ExchangeGallerySecondaryFilter sim_size
		{
			get { return __pbn__sim_size ?? ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__sim_size == value)
				{
					return;
				}
				__pbn__sim_size = value;
				__pb__this.OnPropertyChanged("sim_size");
			}
		}

		public bool ShouldSerializesim_size() => __pbn__sim_size != null;
		public void Resetsim_size() => __pbn__sim_size = null;

		[ProtoMember(12), DefaultValue(ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS)]
		public ExchangeGallerySecondaryFilter lot_size
		{
			get { return __pbn__lot_size ?? ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__lot_size == value)
				{
					return;
				}
				__pbn__lot_size = value;
				__pb__this.OnPropertyChanged("lot_size");
			}
		}

		public bool ShouldSerializelot_size() => __pbn__lot_size != null;
		public void Resetlot_size() => __pbn__lot_size = null;

		[ProtoMember(13), DefaultValue(ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS)]
		public ExchangeGallerySecondaryFilter room_size
		{
			get { return __pbn__room_size ?? ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__room_size == value)
				{
					return;
				}
				__pbn__room_size = value;
				__pb__this.OnPropertyChanged("room_size");
			}
		}

		public bool ShouldSerializeroom_size() => __pbn__room_size != null;
		public void Resetroom_size() => __pbn__room_size = null;

		[ProtoMember(14), DefaultValue(ExchangeGalleryWallHeight.EGSF_ROOMWALL_UPTO5METERS)]
		public ExchangeGalleryWallHeight room_height
		{
			get { return __pbn__room_height ?? ExchangeGalleryWallHeight.EGSF_ROOMWALL_UPTO5METERS; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__room_height == value)
				{
					return;
				}
				__pbn__room_height = value;
				__pb__this.OnPropertyChanged("room_height");
			}
		}

		public bool ShouldSerializeroom_height() => __pbn__room_height != null;
		public void Resetroom_height() => __pbn__room_height = null;

		[ProtoMember(15), DefaultValue(ExchangeGalleryPriceRange.EGSF_PRICERANGE_ALL)]
		public ExchangeGalleryPriceRange price_range
		{
			get { return __pbn__price_range ?? ExchangeGalleryPriceRange.EGSF_PRICERANGE_ALL; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__price_range == value)
				{
					return;
				}
				__pbn__price_range = value;
				__pb__this.OnPropertyChanged("price_range");
			}
		}

		public bool ShouldSerializeprice_range() => __pbn__price_range != null;
		public void Resetprice_range() => __pbn__price_range = null;

		[ProtoMember(16)]
		public ulong room_type
		{
			get { return __pbn__room_type ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__room_type == value)
				{
					return;
				}
				__pbn__room_type = value;
				__pb__this.OnPropertyChanged("room_type");
			}
		}

		public bool ShouldSerializeroom_type() => __pbn__room_type != null;
		public void Resetroom_type() => __pbn__room_type = null;

		[ProtoMember(17)]
		public ulong sku
		{
			get { return __pbn__sku ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__sku == value)
				{
					return;
				}
				__pbn__sku = value;
				__pb__this.OnPropertyChanged("sku");
			}
		}

		public bool ShouldSerializesku() => __pbn__sku != null;
		public void Resetsku() => __pbn__sku = null;

		[ProtoMember(18)]
		public ulong language
		{
			get { return __pbn__language ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__language == value)
				{
					return;
				}
				__pbn__language = value;
				__pb__this.OnPropertyChanged("language");
			}
		}

		public bool ShouldSerializelanguage() => __pbn__language != null;
		public void Resetlanguage() => __pbn__language = null;

		/// <summary>
		/// Bit flags per the field notes: 0x01 is unmodded and 0x02 is modded, so 0x03 asks for
		/// both.
		/// </summary>
		[ProtoMember(19)]
		public ulong modded
		{
			get { return __pbn__modded ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__modded == value)
				{
					return;
				}
				__pbn__modded = value;
				__pb__this.OnPropertyChanged("modded");
			}
		}

		public bool ShouldSerializemodded() => __pbn__modded != null;
		public void Resetmodded() => __pbn__modded = null;

		/// <summary>
		/// Bit flags per the field notes: 0x01 is unlocked and 0x02 is locked, so 0x03 asks for
		/// both.
		/// </summary>
		[ProtoMember(20)]
		public ulong locked
		{
			get { return __pbn__locked ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__locked == value)
				{
					return;
				}
				__pbn__locked = value;
				__pb__this.OnPropertyChanged("locked");
			}
		}

		public bool ShouldSerializelocked() => __pbn__locked != null;
		public void Resetlocked() => __pbn__locked = null;

		[ProtoMember(21)]
		public ulong nucleusid
		{
			get { return __pbn__nucleusid ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__nucleusid == value)
				{
					return;
				}
				__pbn__nucleusid = value;
				__pb__this.OnPropertyChanged("nucleusid");
			}
		}

		public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
		public void Resetnucleusid() => __pbn__nucleusid = null;

		/// <summary>
		/// Assigning false to an unset exclude_reported stores it, so false is sent.
		/// </summary>
		[ProtoMember(22)]
		public bool exclude_reported
		{
			get { return __pbn__exclude_reported ?? default(bool); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__exclude_reported == value)
				{
					return;
				}
				__pbn__exclude_reported = value;
				__pb__this.OnPropertyChanged("exclude_reported");
			}
		}

		public bool ShouldSerializeexclude_reported() => __pbn__exclude_reported != null;
		public void Resetexclude_reported() => __pbn__exclude_reported = null;

		[ProtoMember(23), DefaultValue(ExchangeItemPlatformFilter.EXCHANGE_PLATFORM_FILTER_ALL)]
		public ExchangeItemPlatformFilter platform_filter
		{
			get { return __pbn__platform_filter ?? ExchangeItemPlatformFilter.EXCHANGE_PLATFORM_FILTER_ALL; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__platform_filter == value)
				{
					return;
				}
				__pbn__platform_filter = value;
				__pb__this.OnPropertyChanged("platform_filter");
			}
		}

		public bool ShouldSerializeplatform_filter() => __pbn__platform_filter != null;
		public void Resetplatform_filter() => __pbn__platform_filter = null;

		[ProtoMember(24)]
		public ulong sku2
		{
			get { return __pbn__sku2 ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__sku2 == value)
				{
					return;
				}
				__pbn__sku2 = value;
				__pb__this.OnPropertyChanged("sku2");
			}
		}

		public bool ShouldSerializesku2() => __pbn__sku2 != null;
		public void Resetsku2() => __pbn__sku2 = null;

		/// <summary>
		/// EXCHANGE_PERSONA_SEARCH_ORIGIN is the default; assigning it to an unset member still
		/// stores it.
		/// </summary>
		[ProtoMember(25), DefaultValue(ExchangePersonaSearchType.EXCHANGE_PERSONA_SEARCH_ORIGIN)]
		public ExchangePersonaSearchType persona_type
		{
			get { return __pbn__persona_type ?? ExchangePersonaSearchType.EXCHANGE_PERSONA_SEARCH_ORIGIN; }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__persona_type == value)
				{
					return;
				}
				__pbn__persona_type = value;
				__pb__this.OnPropertyChanged("persona_type");
			}
		}

		public bool ShouldSerializepersona_type() => __pbn__persona_type != null;
		public void Resetpersona_type() => __pbn__persona_type = null;

		/// <summary>
		/// Holds the query offset as a string that this class does not interpret. ResetnextToken
		/// returns it to unset, which reads as "".
		/// </summary>
		[ProtoMember(26, IsRequired = false), DefaultValue("")]
		public string nextToken
		{
			get { return __pbn__nextToken ?? ""; }
			set
			{
				var __pb__this = this;
				if (string.Equals(__pbn__nextToken, value, global::System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__nextToken = value;
				__pb__this.OnPropertyChanged("nextToken");
			}
		}

		public bool ShouldSerializenextToken() => __pbn__nextToken != null;
		public void ResetnextToken() => __pbn__nextToken = null;

		[ProtoMember(27)]
		public ulong favorites_nucleusid
		{
			get { return __pbn__favorites_nucleusid ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__favorites_nucleusid == value)
				{
					return;
				}
				__pbn__favorites_nucleusid = value;
				__pb__this.OnPropertyChanged("favorites_nucleusid");
			}
		}

		public bool ShouldSerializefavorites_nucleusid() => __pbn__favorites_nucleusid != null;
		public void Resetfavorites_nucleusid() => __pbn__favorites_nucleusid = null;

		[ProtoMember(28)]
		public ulong download_count_range_min
		{
			get { return __pbn__download_count_range_min ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__download_count_range_min == value)
				{
					return;
				}
				__pbn__download_count_range_min = value;
				__pb__this.OnPropertyChanged("download_count_range_min");
			}
		}

		public bool ShouldSerializedownload_count_range_min() => __pbn__download_count_range_min != null;
		public void Resetdownload_count_range_min() => __pbn__download_count_range_min = null;

		/// <summary>
		/// Epoch timestamps per the field notes. Start and end are stored and sent independently,
		/// and nothing here orders them.
		/// </summary>
		[ProtoMember(29)]
		public ulong upload_time_range_start
		{
			get { return __pbn__upload_time_range_start ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__upload_time_range_start == value)
				{
					return;
				}
				__pbn__upload_time_range_start = value;
				__pb__this.OnPropertyChanged("upload_time_range_start");
			}
		}

		public bool ShouldSerializeupload_time_range_start() => __pbn__upload_time_range_start != null;
		public void Resetupload_time_range_start() => __pbn__upload_time_range_start = null;

		[ProtoMember(30)]
		public ulong upload_time_range_end
		{
			get { return __pbn__upload_time_range_end ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__upload_time_range_end == value)
				{
					return;
				}
				__pbn__upload_time_range_end = value;
				__pb__this.OnPropertyChanged("upload_time_range_end");
			}
		}

		public bool ShouldSerializeupload_time_range_end() => __pbn__upload_time_range_end != null;
		public void Resetupload_time_range_end() => __pbn__upload_time_range_end = null;

		/// <summary>
		/// Declared before tag 31, which is exclusive_packs at the end. Tag numbers, not
		/// declaration order, set the wire layout.
		/// </summary>
		[ProtoMember(32)]
		public uint body_type
		{
			get { return __pbn__body_type ?? default(uint); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__body_type == value)
				{
					return;
				}
				__pbn__body_type = value;
				__pb__this.OnPropertyChanged("body_type");
			}
		}

		public bool ShouldSerializebody_type() => __pbn__body_type != null;
		public void Resetbody_type() => __pbn__body_type = null;

		/// <summary>
		/// The explicit DefaultValue of 0 matches the getter's fallback when unset.
		/// </summary>
		[ProtoMember(33), DefaultValue(0u)]
		public uint compatible_item_version
		{
			get { return __pbn__compatible_item_version ?? default(uint); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__compatible_item_version == value)
				{
					return;
				}
				__pbn__compatible_item_version = value;
				__pb__this.OnPropertyChanged("compatible_item_version");
			}
		}

		public bool ShouldSerializecompatible_item_version() => __pbn__compatible_item_version != null;
		public void Resetcompatible_item_version() => __pbn__compatible_item_version = null;

		/// <summary>
		/// Get-only and never null. protobuf-net appends received packs to this list, and adding
		/// items raises no change notification.
		/// </summary>
		[ProtoMember(31)]
		public List<Pack> exclusive_packs { get; } = new();
	}
}
