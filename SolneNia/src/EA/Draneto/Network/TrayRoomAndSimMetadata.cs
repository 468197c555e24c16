/*
 * Defines protobuf-net message classes for tray metadata: room blueprint sizing and pricing, a
 * sim's identity, traits, relationships and aspiration, and the web trait and aspiration records
 * nested in it. Optional scalars live in nullable backing fields. Getters substitute 0, false or
 * "" when a field is unset, and ShouldSerialize methods let the serializer skip unset fields, so
 * absence survives a round trip. Setters return early on an equal value and otherwise store it and
 * call the inherited OnPropertyChanged. TraySimMetadata nests WebTraitTracker lists, a
 * WebAspirationInfo and a TrayRankedStatMetadata, and WebAspirationInfo nests one WebTraitTracker.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
  
namespace EA.Draneto.Network
{
	/// <summary>
	/// Seven optional uint fields, tags 1 to 7, each with the same nullable backing pattern. A
	/// freshly constructed instance reports 0 for every field and serializes to an empty message.
	/// </summary>
	[ProtoContract]
	public class TrayRoomBlueprintMetadata : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds wire fields that protobuf-net reads but this class does not map. It stays null
		/// until the serializer asks for it with createIfMissing set, and it lets such fields be
		/// written back out on the next serialization.
		/// </summary>
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Implemented explicitly, so the extension object is reached only through the IExtensible
		/// interface and not through the public members of the class.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The number in ProtoMember is the field's wire tag. Data that is already serialized is
		/// decoded by tag, so changing or reusing a number makes older payloads map to the wrong
		/// member.
		/// </summary>
		[ProtoMember(1)]
		public uint room_type
		{
			get
			{
				return (uint)(__pbn__room_type ?? ((uint)0));
			}
			set
			{
				// The check compares the backing field, not the getter that reports 0 when unset.
				// Assigning 0 to an unset field therefore stores it, so it is written. Example:
				// unset, then 0, writes an explicit zero.
				if (__pbn__room_type == value) return;
				__pbn__room_type = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// protobuf-net finds this method by its ShouldSerialize + member name convention. Example:
		/// on a new instance room_type reads 0 and this returns false, so nothing is written; after
		/// room_type = 5 it returns true and tag 1 is written.
		/// </summary>
		public bool ShouldSerializeroom_type() => __pbn__room_type != null;
		/// <summary>
		/// Clears the field straight through the backing store, so unlike the setter it raises no
		/// OnPropertyChanged. Afterwards the getter reads 0 and the field is omitted on the next
		/// write.
		/// </summary>
		public void Resetroom_type() => __pbn__room_type = null;
		private uint? __pbn__room_type;

		[ProtoMember(2)]
		public uint size_x
		{
			get
			{
				return (uint)(__pbn__size_x ?? 0);
			}
			set
			{
				// This is a lifted comparison on uint?: a null backing field never equals any
				// uint, so the first assignment always stores the value and notifies. Later
				// assignments notify only when the number actually changes.
				if (__pbn__size_x == value) return;
				__pbn__size_x = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializesize_x() => __pbn__size_x != null;
		public void Resetsize_x() => __pbn__size_x = null;
		private uint? __pbn__size_x;

		[ProtoMember(3)]
		public uint size_z
		{
			get
			{
				return (uint)(__pbn__size_z ?? 0);
			}
			set
			{
				if (__pbn__size_z == value) return;
				__pbn__size_z = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializesize_z() => __pbn__size_z != null;
		public void Resetsize_z() => __pbn__size_z = null;
		private uint? __pbn__size_z;

		[ProtoMember(4)]
		public uint price_value
		{
			get
			{
				return (uint)(__pbn__price_value ?? 0);
			}
			set
			{
				if (__pbn__price_value == value) return;
				__pbn__price_value = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeprice_value() => __pbn__price_value != null;
		public void Resetprice_value() => __pbn__price_value = null;
		private uint? __pbn__price_value;

		[ProtoMember(5)]
		public uint height
		{
			get
			{
				return (uint)(__pbn__height ?? 0);
			}
			set
			{
				if (__pbn__height == value) return;
				__pbn__height = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeheight() => __pbn__height != null;
		public void Resetheight() => __pbn__height = null;
		private uint? __pbn__height;

		[ProtoMember(6)]
		public uint price_level
		{
			get
			{
				return (uint)(__pbn__price_level ?? 0);
			}
			set
			{
				if (__pbn__price_level == value) return;
				__pbn__price_level = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeprice_level() => __pbn__price_level != null;
		public void Resetprice_level() => __pbn__price_level = null;
		private uint? __pbn__price_level;

		[ProtoMember(7)]
		public uint room_type_stringkey
		{
			get
			{
				return (uint)(__pbn__room_type_stringkey ?? (uint)0);
			}
			set
			{
				if (__pbn__room_type_stringkey == value) return;
				__pbn__room_type_stringkey = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeroom_type_stringkey() => __pbn__room_type_stringkey != null;
		public void Resetroom_type_stringkey() => __pbn__room_type_stringkey = null;
		private uint? __pbn__room_type_stringkey;
	}

	/// <summary>
	/// Pairs hashes with strings (name, description, description origin), adds two ResourceKey
	/// icons and a signed trait_type. Every scalar except the two keys is optional with the
	/// nullable pattern.
	/// </summary>
	[ProtoContract]
	public class WebTraitTracker : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1)]
		public uint name_hash
		{
			get
			{
				return (uint)(__pbn__name_hash ?? (uint)0);
			}
			set
			{
				if (__pbn__name_hash == value) return;
				__pbn__name_hash = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializename_hash() => __pbn__name_hash != null;
		public void Resetname_hash() => __pbn__name_hash = null;
		private uint? __pbn__name_hash;

		/// <summary>
		/// The getter never returns null, because an unset field reads as "". Callers therefore
		/// cannot tell unset from an explicit empty string without ShouldSerializename_string.
		/// </summary>
		[ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name_string
		{
			get
			{
				return __pbn__name_string ?? "";
			}
			set
			{
				// This compares the backing field, not the getter. Assigning "" to an unset field
				// stores "", so ShouldSerialize turns true and the empty string is written. A
				// change is also raised even though the getter returns "" both before and after.
				// Assigning null clears a stored value and raises a change.
				if (string.Equals(__pbn__name_string, value, StringComparison.Ordinal)) return;
				__pbn__name_string = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializename_string() => __pbn__name_string != null;
		public void Resetname_string() => __pbn__name_string = null;
		private string __pbn__name_string;

		[ProtoMember(3)]
		public uint description_hash
		{
			get
			{
				return (uint)(__pbn__description_hash ?? (uint)0);
			}
			set
			{
				if (__pbn__description_hash == value) return;
				__pbn__description_hash = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedescription_hash() => __pbn__description_hash != null;
		public void Resetdescription_hash() => __pbn__description_hash = null;
		private uint? __pbn__description_hash;

		[ProtoMember(4)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description_string
		{
			get
			{
				return __pbn__description_string ?? "";
			}
			set
			{
				if (string.Equals(__pbn__description_string, value, StringComparison.Ordinal)) return;
				__pbn__description_string = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedescription_string() => __pbn__description_string != null;
		public void Resetdescription_string() => __pbn__description_string = null;
		private string __pbn__description_string;

		/// <summary>
		/// Has no ShouldSerialize or Reset, so the pattern used by the scalars does not govern
		/// whether it is written. The setter uses object.Equals, which returns true for null
		/// against null, so assigning null to an unset key raises no change.
		/// </summary>
		[ProtoMember(5)]
		public ResourceKey icon_key
		{
			get
			{
				return _icon_key;
			}
			set
			{
				if (object.Equals(_icon_key, value)) return;
				_icon_key = value;
				OnPropertyChanged();
			}
		}
		private ResourceKey _icon_key;

		/// <summary>
		/// Stored as a signed 64-bit value, unlike the uint hashes around it. Negative numbers are
		/// therefore representable, and an unset field reads as 0.
		/// </summary>
		[ProtoMember(6)]
		public long trait_type
		{
			get
			{
				return (long)(__pbn__trait_type ?? (long)0);
			}
			set
			{
				if (__pbn__trait_type == value) return;
				__pbn__trait_type = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializetrait_type() => __pbn__trait_type != null;
		public void Resettrait_type() => __pbn__trait_type = null;
		private long? __pbn__trait_type;

		[ProtoMember(7)]
		public uint description_origin_hash
		{
			get
			{
				return (uint)(__pbn__description_origin_hash ?? (uint)0);
			}
			set
			{
				if (__pbn__description_origin_hash == value) return;
				__pbn__description_origin_hash = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedescription_origin_hash() => __pbn__description_origin_hash != null;
		public void Resetdescription_origin_hash() => __pbn__description_origin_hash = null;
		private uint? __pbn__description_origin_hash;

		[ProtoMember(8)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description_origin_string
		{
			get
			{
				return __pbn__description_origin_string ?? "";
			}
			set
			{
				if (string.Equals(__pbn__description_origin_string, value, StringComparison.Ordinal)) return;
				__pbn__description_origin_string = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedescription_origin_string() => __pbn__description_origin_string != null;
		public void Resetdescription_origin_string() => __pbn__description_origin_string = null;
		private string __pbn__description_origin_string;

		/// <summary>
		/// Separate from icon_key at tag 5. Neither setter touches the other key, so the two can
		/// hold unrelated values.
		/// </summary>
		[ProtoMember(9)]
		public ResourceKey cas_selected_icon_key
		{
			get
			{
				return _cas_selected_icon_key;
			}
			set
			{
				if (object.Equals(_cas_selected_icon_key, value)) return;
				_cas_selected_icon_key = value;
				OnPropertyChanged();
			}
		}
		private ResourceKey _cas_selected_icon_key;
	}

	/// <summary>
	/// Display and description hash/string pairs, a normal and a high-resolution icon, and one
	/// nested WebTraitTracker. The two icons are independent members.
	/// </summary>
	[ProtoContract]
	public class WebAspirationInfo : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1)]
		public uint display_hash
		{
			get
			{
				return (uint)(__pbn__display_hash ?? (uint)0);
			}
			set
			{
				if (__pbn__display_hash == value) return;
				__pbn__display_hash = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedisplay_hash() => __pbn__display_hash != null;
		public void Resetdisplay_hash() => __pbn__display_hash = null;
		private uint? __pbn__display_hash;

		[ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string display_string
		{
			get
			{
				return __pbn__display_string ?? "";
			}
			set
			{
				if (string.Equals(__pbn__display_string, value, StringComparison.Ordinal)) return;
				__pbn__display_string = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedisplay_string() => __pbn__display_string != null;
		public void Resetdisplay_string() => __pbn__display_string = null;
		private string __pbn__display_string;

		[ProtoMember(3)]
		public uint description_hash
		{
			get
			{
				return (uint)(__pbn__description_hash ?? (uint)0);
			}
			set
			{
				if (__pbn__description_hash == value) return;
				__pbn__description_hash = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedescription_hash() => __pbn__description_hash != null;
		public void Resetdescription_hash() => __pbn__description_hash = null;
		private uint? __pbn__description_hash;

		[ProtoMember(4)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description_string
		{
			get
			{
				return __pbn__description_string ?? "";
			}
			set
			{
				if (string.Equals(__pbn__description_string, value, StringComparison.Ordinal)) return;
				__pbn__description_string = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedescription_string() => __pbn__description_string != null;
		public void Resetdescription_string() => __pbn__description_string = null;
		private string __pbn__description_string;

		[ProtoMember(5)]
		public ResourceKey icon
		{
			get
			{
				return _icon;
			}
			set
			{
				if (object.Equals(_icon, value)) return;
				_icon = value;
				OnPropertyChanged();
			}
		}
		private ResourceKey _icon;

		[ProtoMember(6)]
		public ResourceKey icon_high_res
		{
			get
			{
				return _icon_high_res;
			}
			set
			{
				if (object.Equals(_icon_high_res, value)) return;
				_icon_high_res = value;
				OnPropertyChanged();
			}
		}
		private ResourceKey _icon_high_res;

		/// <summary>
		/// Only replacing the whole object passes through this setter. Changing a member of the
		/// WebTraitTracker already held calls that object's own OnPropertyChanged, not this one's.
		/// </summary>
		[ProtoMember(7)]
		public WebTraitTracker primary_trait
		{
			get
			{
				return _primary_trait;
			}
			set
			{
				if (object.Equals(_primary_trait, value)) return;
				_primary_trait = value;
				OnPropertyChanged();
			}
		}
		private WebTraitTracker _primary_trait;
	}

	/// <summary>
	/// Twenty-four tagged members. Optional scalars use the nullable pattern, nested messages use
	/// plain reference fields with object.Equals setters, and five collections are get-only lists
	/// created with the object.
	/// </summary>
	[ProtoContract]
	public class TraySimMetadata : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1)]
		public EA.Draneto.Persistence.PersistableTraitTracker trait_tracker
		{
			get
			{
				return _trait_tracker;
			}
			set
			{
				if (object.Equals(_trait_tracker, value)) return;
				_trait_tracker = value;
				OnPropertyChanged();
			}
		}
		private EA.Draneto.Persistence.PersistableTraitTracker _trait_tracker;

		[ProtoMember(2)]
		public EA.Draneto.Persistence.PersistableGenealogyTracker genealogy_tracker
		{
			get
			{
				return _genealogy_tracker;
			}
			set
			{
				if (object.Equals(_genealogy_tracker, value)) return;
				_genealogy_tracker = value;
				OnPropertyChanged();
			}
		}
		private EA.Draneto.Persistence.PersistableGenealogyTracker _genealogy_tracker;

		[ProtoMember(3)]
		[global::System.ComponentModel.DefaultValue("")]
		public string first_name
		{
			get
			{
				return __pbn__first_name ?? "";
			}
			set
			{
				if (string.Equals(__pbn__first_name, value, StringComparison.Ordinal)) return;
				__pbn__first_name = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializefirst_name() => __pbn__first_name != null;
		public void Resetfirst_name() => __pbn__first_name = null;
		private string __pbn__first_name;

		[ProtoMember(4)]
		[global::System.ComponentModel.DefaultValue("")]
		public string last_name
		{
			get
			{
				return __pbn__last_name ?? "";
			}
			set
			{
				if (string.Equals(__pbn__last_name, value, StringComparison.Ordinal)) return;
				__pbn__last_name = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializelast_name() => __pbn__last_name != null;
		public void Resetlast_name() => __pbn__last_name = null;
		private string __pbn__last_name;

		[ProtoMember(5)]
		public ulong id
		{
			get
			{
				return (ulong)(__pbn__id ?? 0ul);
			}
			set
			{
				if (__pbn__id == value) return;
				__pbn__id = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeid() => __pbn__id != null;
		public void Resetid() => __pbn__id = null;
		private ulong? __pbn__id;

		[ProtoMember(6)]
		public uint gender
		{
			get
			{
				return (uint)(__pbn__gender ?? (uint)0);
			}
			set
			{
				if (__pbn__gender == value) return;
				__pbn__gender = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializegender() => __pbn__gender != null;
		public void Resetgender() => __pbn__gender = null;
		private uint? __pbn__gender;

		/// <summary>
		/// This id and web_aspiration_info at tag 11 are separate fields. Setting one does not
		/// update the other, so callers keep them consistent themselves.
		/// </summary>
		[ProtoMember(7)]
		public ulong aspirationId
		{
			get
			{
				return (ulong)(__pbn__aspirationId ?? (ulong)0);
			}
			set
			{
				if (__pbn__aspirationId == value) return;
				__pbn__aspirationId = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeaspirationId() => __pbn__aspirationId != null;
		public void ResetaspirationId() => __pbn__aspirationId = null;
		private ulong? __pbn__aspirationId;

		/// <summary>
		/// The list exists from construction and can never be replaced, so the property is never
		/// null. The serializer adds decoded items to it. Adding or removing items raises no
		/// OnPropertyChanged, because there is no setter.
		/// </summary>
		[ProtoMember(8)]
		public List<EA.Draneto.Persistence.FamilyRelation> sim_relationships { get; } = new List<EA.Draneto.Persistence.FamilyRelation>();

		[ProtoMember(9)]
		public uint age
		{
			get
			{
				return (uint)(__pbn__age ?? 0);
			}
			set
			{
				if (__pbn__age == value) return;
				__pbn__age = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeage() => __pbn__age != null;
		public void Resetage() => __pbn__age = null;
		private uint? __pbn__age;

		[ProtoMember(10)]
		public List<EA.Draneto.Network.WebTraitTracker> web_trait_tracker { get; } = new List<EA.Draneto.Network.WebTraitTracker>();

		[ProtoMember(11)]
		public WebAspirationInfo web_aspiration_info
		{
			get
			{
				return _web_aspiration_info;
			}
			set
			{
				if (object.Equals(_web_aspiration_info, value)) return;
				_web_aspiration_info = value;
				OnPropertyChanged();
			}
		}
		private WebAspirationInfo _web_aspiration_info;

		[ProtoMember(12)]
		public uint species
		{
			get
			{
				return (uint)(__pbn__species ?? (uint)0);
			}
			set
			{
				if (__pbn__species == value) return;
				__pbn__species = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializespecies() => __pbn__species != null;
		public void Resetspecies() => __pbn__species = null;
		private uint? __pbn__species;

		[ProtoMember(13)]
		public bool is_custom_gender
		{
			get
			{
				// Unset reads as false. Assigning false to an unset field stores it, so it is
				// written.
				return (bool)(__pbn__is_custom_gender ?? false);
			}
			set
			{
				if (__pbn__is_custom_gender == value) return;
				__pbn__is_custom_gender = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeis_custom_gender() => __pbn__is_custom_gender != null;
		public void Resetis_custom_gender() => __pbn__is_custom_gender = null;
		private bool? __pbn__is_custom_gender;

		[ProtoMember(14)]
		public uint occult_types
		{
			get
			{
				return (uint)(__pbn__occult_types ?? (uint)0);
			}
			set
			{
				if (__pbn__occult_types == value) return;
				__pbn__occult_types = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializeoccult_types() => __pbn__occult_types != null;
		public void Resetoccult_types() => __pbn__occult_types = null;
		private uint? __pbn__occult_types;

		[ProtoMember(15)]
		[global::System.ComponentModel.DefaultValue("")]
		public string breed_name
		{
			get
			{
				return __pbn__breed_name ?? "";
			}
			set
			{
				if (string.Equals(__pbn__breed_name, value, StringComparison.Ordinal)) return;
				__pbn__breed_name = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializebreed_name() => __pbn__breed_name != null;
		public void Resetbreed_name() => __pbn__breed_name = null;
		private string __pbn__breed_name;

		[ProtoMember(16)]
		public uint breed_name_key
		{
			get
			{
				return (uint)(__pbn__breed_name_key ?? (uint)0);
			}
			set
			{
				if (__pbn__breed_name_key == value) return;
				__pbn__breed_name_key = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializebreed_name_key() => __pbn__breed_name_key != null;
		public void Resetbreed_name_key() => __pbn__breed_name_key = null;
		private uint? __pbn__breed_name_key;

		/// <summary>
		/// Nested TrayRankedStatMetadata. Its id is a required field, so once this property is
		/// non-null and written, that id is always on the wire, even when it is 0.
		/// </summary>
		[ProtoMember(17)]
		public TrayRankedStatMetadata fame
		{
			get
			{
				return _fame;
			}
			set
			{
				if (object.Equals(_fame, value)) return;
				_fame = value;
				OnPropertyChanged();
			}
		}
		private TrayRankedStatMetadata _fame;

		/// <summary>
		/// The like and dislike traits each come in two forms: a persistence tracker (tags 18 and
		/// 20) and a WebTraitTracker list (tags 19 and 21). Any of the four can be set without the
		/// others.
		/// </summary>
		[ProtoMember(18)]
		public EA.Draneto.Persistence.PersistableTraitTracker like_trait_tracker
		{
			get
			{
				return _like_trait_tracker;
			}
			set
			{
				if (object.Equals(_like_trait_tracker, value)) return;
				_like_trait_tracker = value;
				OnPropertyChanged();
			}
		}
		private EA.Draneto.Persistence.PersistableTraitTracker _like_trait_tracker;

		[ProtoMember(19)]
		public List<EA.Draneto.Network.WebTraitTracker> web_like_trait_tracker { get; } = new List<EA.Draneto.Network.WebTraitTracker>();

		[ProtoMember(20)]
		public EA.Draneto.Persistence.PersistableTraitTracker dislike_trait_tracker
		{
			get
			{
				return _dislike_trait_tracker;
			}
			set
			{
				if (object.Equals(_dislike_trait_tracker, value)) return;
				_dislike_trait_tracker = value;
				OnPropertyChanged();
			}
		}
		private EA.Draneto.Persistence.PersistableTraitTracker _dislike_trait_tracker;

		[ProtoMember(21)]
		public List<EA.Draneto.Network.WebTraitTracker> web_dislike_trait_tracker { get; } = new List<EA.Draneto.Network.WebTraitTracker>();

		/// <summary>
		/// Like the other lists, it is created once and filled in place, and changes to its items
		/// raise no notification on this object.
		/// </summary>
		[ProtoMember(22)]
		public List<EA.Draneto.Persistence.RelationshipTrope> sim_tropes { get; } = new List<EA.Draneto.Persistence.RelationshipTrope>();

		[ProtoMember(23)]
		public SimPronounList custom_pronoun
		{
			get
			{
				return _custom_pronoun;
			}
			set
			{
				if (object.Equals(_custom_pronoun, value)) return;
				_custom_pronoun = value;
				OnPropertyChanged();
			}
		}
		private SimPronounList _custom_pronoun;

		/// <summary>
		/// A 64-bit optional value, separate from the trait trackers. Unset reads as 0, and
		/// assigning 0 to an unset field stores it, so it is written.
		/// </summary>
		[ProtoMember(24)]
		public ulong death_trait
		{
			get
			{
				return (ulong)(__pbn__death_trait ?? 0ul);
			}
			set
			{
				if (__pbn__death_trait == value) return;
				__pbn__death_trait = value;
				OnPropertyChanged();
			}
		}
		public bool ShouldSerializedeath_trait() => __pbn__death_trait != null;
		public void Resetdeath_trait() => __pbn__death_trait = null;
		private ulong? __pbn__death_trait;
	}

	/// <summary>
	/// One required id and one optional float. It is the only class here whose member is marked
	/// IsRequired, and it has no nullable backing for that member.
	/// </summary>
	[ProtoContract]
	public class TrayRankedStatMetadata : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// IsRequired with a plain ulong backing and no ShouldSerialize means id is written on
		/// every serialization, including the value 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			get
			{
				return _id;
			}
			set
			{
				// The backing field is non-nullable and starts at 0. Unlike the optional members,
				// assigning 0 to a new instance returns early and raises no change.
				if (_id == value) return;
				_id = value;
				OnPropertyChanged();
			}
		}
		private ulong _id;

		/// <summary>
		/// Unset reads as 0f. Assigning -0f over a stored 0f returns early, because -0f == 0f.
		/// </summary>
		[ProtoMember(2)]
		public float value
		{
			get
			{
				return (float)(__pbn__value ?? 0f);
			}
			set
			{
				// The backing field is compared with the setter argument value. Because NaN never
				// equals itself, assigning NaN always stores and notifies. As with the other
				// numeric setters, assigning 0 to an unset value stores it, so it is written.
				if (this.__pbn__value == value) return;
				__pbn__value = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Returns true after any assignment that got past the setter's check, including 0 or NaN.
		/// The float is then written, so a stored 0 and an unset value look the same through the
		/// getter but differ on the wire.
		/// </summary>
		public bool ShouldSerializevalue() => __pbn__value != null;
		/// <summary>
		/// Clears the value without notification. After this, both the getter and the wire treat it
		/// as absent.
		/// </summary>
		public void Resetvalue() => __pbn__value = null;
		private float? __pbn__value;
	}
}
