/*
 * Defines protobuf-net message classes for persisted object state: a stored position with
 * rotation, fishing and animal preference data, an animal's home assignment, fashion marketplace
 * sale state, a branding icon and applied lunar effects. Every class keeps unknown wire fields in
 * its extension object. Every setter calls OnPropertyChanged on the base class only when the new
 * value differs from the stored one. Optional scalars live in nullable backing fields, so that
 * "unset" stays distinct from zero: the getters hide the difference, and the ShouldSerialize
 * methods report it to the serializer. Component classes are reached from a
 * PersistenceMaster.PersistableData message through nested Extensions helpers, each keyed by its
 * own extension field number, and the data classes nest inside them as sub-messages.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Holds a position x/y/z, four rotation components and a level, surface_type and zone, all
	/// optional. A field left unset is not written and reads back as 0, or as 1 for surface_type.
	/// </summary>
	[ProtoContract]
	public class StoredLocation : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Keeps fields read from the wire that match no ProtoMember here, so protobuf-net can
		/// write them back out. It is created lazily through GetExtensionObject.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Null means never assigned, or cleared by Resetx; a stored 0 is a real value and is
		/// serialized.
		/// </summary>
		private float? __pbn__x;

		private float? __pbn__y;

		private float? __pbn__z;

		private float? __pbn__rot_x;

		private float? __pbn__rot_y;

		private float? __pbn__rot_z;

		private float? __pbn__rot_w;

		private int? __pbn__level;

		private uint? __pbn__surface_type;

		private ulong? __pbn__zone;

		/// <summary>
		/// Explicit IExtensible member that protobuf-net calls to reach the extension store. With
		/// createIfMissing false it returns whatever the field holds, which may be null.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Field 1, a float, which protobuf always encodes as four fixed bytes.
		/// </summary>
		[ProtoMember(1)]
		public float x
		{
			get
			{
				// Unset reads as 0, so this getter cannot tell an unset x from a stored 0;
				// ShouldSerializex can.
				return __pbn__x.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				// The compare reads the backing field. Setting 0 on an unset x is therefore a
				// change: the field stores 0, a notification is raised and 0 is written.
				if (__pbn__x != value)
				{
					__pbn__x = value;
					holder.OnPropertyChanged(nameof(x));
				}
			}
		}

		/// <summary>
		/// protobuf-net looks for this name pattern before writing x. It returns true once any
		/// value, 0 included, has been assigned.
		/// </summary>
		public bool ShouldSerializex()
		{
			return __pbn__x != null;
		}

		/// <summary>
		/// Clears the field, so the getter yields 0 and x is left out of output. Unlike the setter,
		/// it raises no change notification.
		/// </summary>
		public void Resetx()
		{
			__pbn__x = null;
		}

		[ProtoMember(2)]
		public float y
		{
			get
			{
				return __pbn__y.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				// This is a lifted float compare, and NaN != NaN is true. So assigning NaN over a
				// stored NaN stores it again and raises a notification on every assignment.
				if (__pbn__y != value)
				{
					__pbn__y = value;
					holder.OnPropertyChanged(nameof(y));
				}
			}
		}

		public bool ShouldSerializey()
		{
			return __pbn__y != null;
		}

		public void Resety()
		{
			__pbn__y = null;
		}

		[ProtoMember(3)]
		public float z
		{
			get
			{
				return __pbn__z.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				if (__pbn__z != value)
				{
					__pbn__z = value;
					holder.OnPropertyChanged(nameof(z));
				}
			}
		}

		public bool ShouldSerializez()
		{
			return __pbn__z != null;
		}

		public void Resetz()
		{
			__pbn__z = null;
		}

		/// <summary>
		/// rot_x to rot_w are fields 4 to 7 and are independent nullable floats. A partly set
		/// rotation is written with only its set components, and the missing ones read back as 0.
		/// </summary>
		[ProtoMember(4)]
		public float rot_x
		{
			get
			{
				return __pbn__rot_x.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				if (__pbn__rot_x != value)
				{
					__pbn__rot_x = value;
					holder.OnPropertyChanged(nameof(rot_x));
				}
			}
		}

		public bool ShouldSerializerot_x()
		{
			return __pbn__rot_x != null;
		}

		public void Resetrot_x()
		{
			__pbn__rot_x = null;
		}

		[ProtoMember(5)]
		public float rot_y
		{
			get
			{
				return __pbn__rot_y.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				if (__pbn__rot_y != value)
				{
					__pbn__rot_y = value;
					holder.OnPropertyChanged(nameof(rot_y));
				}
			}
		}

		public bool ShouldSerializerot_y()
		{
			return __pbn__rot_y != null;
		}

		public void Resetrot_y()
		{
			__pbn__rot_y = null;
		}

		[ProtoMember(6)]
		public float rot_z
		{
			get
			{
				return __pbn__rot_z.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				if (__pbn__rot_z != value)
				{
					__pbn__rot_z = value;
					holder.OnPropertyChanged(nameof(rot_z));
				}
			}
		}

		public bool ShouldSerializerot_z()
		{
			return __pbn__rot_z != null;
		}

		public void Resetrot_z()
		{
			__pbn__rot_z = null;
		}

		[ProtoMember(7)]
		public float rot_w
		{
			get
			{
				return __pbn__rot_w.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				if (__pbn__rot_w != value)
				{
					__pbn__rot_w = value;
					holder.OnPropertyChanged(nameof(rot_w));
				}
			}
		}

		public bool ShouldSerializerot_w()
		{
			return __pbn__rot_w != null;
		}

		public void Resetrot_w()
		{
			__pbn__rot_w = null;
		}

		/// <summary>
		/// Field 8, a signed int32 in protobuf-net's default varint form; a negative level takes
		/// ten bytes on the wire.
		/// </summary>
		[ProtoMember(8)]
		public int level
		{
			get
			{
				return __pbn__level.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				if (__pbn__level != value)
				{
					__pbn__level = value;
					holder.OnPropertyChanged(nameof(level));
				}
			}
		}

		public bool ShouldSerializelevel()
		{
			return __pbn__level != null;
		}

		public void Resetlevel()
		{
			__pbn__level = null;
		}

		/// <summary>
		/// Unset reads as 1, matching the DefaultValue attribute, while an explicitly stored 0
		/// reads as 0.
		/// </summary>
		[DefaultValue(1u)]
		[ProtoMember(9)]
		public uint surface_type
		{
			get
			{
				// Example: on a new object surface_type is 1 and ShouldSerializesurface_type is
				// false. After assigning 5 and then calling Resetsurface_type, the same two
				// results hold again.
				return __pbn__surface_type ?? 1;
			}
			set
			{
				StoredLocation holder = this;
				// This compares the nullable field. Assigning 1 or 0 while unset stores that value,
				// so it is written.
				if (__pbn__surface_type != value)
				{
					__pbn__surface_type = value;
					holder.OnPropertyChanged(nameof(surface_type));
				}
			}
		}

		/// <summary>
		/// True whenever a value was assigned, even the value 1, so an explicit 1 is still written.
		/// </summary>
		public bool ShouldSerializesurface_type()
		{
			return __pbn__surface_type != null;
		}

		public void Resetsurface_type()
		{
			__pbn__surface_type = null;
		}

		/// <summary>
		/// Field 10, a uint64 varint; values of 2^63 and above take ten bytes.
		/// </summary>
		[ProtoMember(10)]
		public ulong zone
		{
			get
			{
				return __pbn__zone.GetValueOrDefault();
			}
			set
			{
				StoredLocation holder = this;
				if (__pbn__zone != value)
				{
					__pbn__zone = value;
					holder.OnPropertyChanged(nameof(zone));
				}
			}
		}

		public bool ShouldSerializezone()
		{
			return __pbn__zone != null;
		}

		public void Resetzone()
		{
			__pbn__zone = null;
		}
	}
}
namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Wraps a single repeated field of fish ids. There is no unset flag, so a null array writes
	/// nothing and an empty array also writes no elements.
	/// </summary>
	[ProtoContract]
	public class FishingData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong[] possibleFishIds;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize encodes each id as a fixed64, eight bytes apiece whatever its magnitude. A
		/// reader must expect the same format for field 1.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong[] possible_fish_ids
		{
			get
			{
				return possibleFishIds;
			}
			set
			{
				FishingData holder = this;
				// object.Equals on arrays compares references. Assigning a new array with the same
				// ids still counts as a change, while editing elements of the current array in
				// place raises nothing.
				if (!object.Equals(possibleFishIds, value))
				{
					possibleFishIds = value;
					holder.OnPropertyChanged(nameof(possible_fish_ids));
				}
			}
		}
	}
	/// <summary>
	/// Component carrying a FishingData sub-message, attached to PersistableData as extension field
	/// 21065.
	/// </summary>
	[ProtoContract]
	public class PersistableFishingLocationComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private FishingData fishingData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// IsRequired tells protobuf-net to write this member without a ShouldSerialize check. Name
		/// fixes its schema name to fishing_data.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "fishing_data", IsPacked = false, DataFormat = DataFormat.Default)]
		public FishingData fishing_data
		{
			get
			{
				return fishingData;
			}
			set
			{
				PersistableFishingLocationComponent holder = this;
				if (!object.Equals(fishingData, value))
				{
					fishingData = value;
					holder.OnPropertyChanged(nameof(fishing_data));
				}
			}
		}

		/// <summary>
		/// Static accessors that read and write this component as protobuf extension field 21065 on
		/// a PersistableData, not as a declared member.
		/// </summary>
		public static class Extensions
		{
			/// <summary>
			/// Returns null for a null obj. Otherwise protobuf-net decodes field 21065 from the
			/// message's extension data as this type.
			/// </summary>
			public static PersistableFishingLocationComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj != null)
				{
					return Extensible.GetValue<PersistableFishingLocationComponent>(obj, 21065);
				}
				return default(PersistableFishingLocationComponent);
			}

			/// <summary>
			/// AppendValue adds an occurrence of field 21065 to the extension data without removing
			/// earlier ones. Calling it twice therefore leaves two occurrences.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableFishingLocationComponent value)
			{
				Extensible.AppendValue(obj, 21065, value);
			}
		}
	}
}
namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Same shape as the fishing component, wrapping AnimalPreferenceData under extension field
	/// 21066.
	/// </summary>
	[ProtoContract]
	public class PersistableAnimalPreferenceComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private AnimalPreferenceData preferencesData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true, Name = "preferences_data", IsPacked = false, DataFormat = DataFormat.Default)]
		public AnimalPreferenceData preferences_data
		{
			get
			{
				return preferencesData;
			}
			set
			{
				PersistableAnimalPreferenceComponent holder = this;
				if (!object.Equals(preferencesData, value))
				{
					preferencesData = value;
					holder.OnPropertyChanged(nameof(preferences_data));
				}
			}
		}

		public static class Extensions
		{
			/// <summary>
			/// Mirrors the fishing accessor with field 21066; a null obj yields null without
			/// calling protobuf-net.
			/// </summary>
			public static PersistableAnimalPreferenceComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj != null)
				{
					return Extensible.GetValue<PersistableAnimalPreferenceComponent>(obj, 21066);
				}
				return default(PersistableAnimalPreferenceComponent);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableAnimalPreferenceComponent value)
			{
				Extensible.AppendValue(obj, 21066, value);
			}
		}
	}
	/// <summary>
	/// Holds liked and disliked tag arrays, one required favourite and a per-household knowledge
	/// list. The arrays may be null, but the list never is.
	/// </summary>
	[ProtoContract]
	public class AnimalPreferenceData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Both tag arrays are written as plain varints, since TwosComplement on uint means an
		/// unsigned varint. They are replaced as a whole through their setters.
		/// </summary>
		private uint[] likePreferences;

		private uint[] dislikePreferences;

		private uint favoritePreference;

		private List<PreferenceKnowledge> preferenceKnowledge = new List<PreferenceKnowledge>();

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, Name = "like_preferences", DataFormat = DataFormat.TwosComplement)]
		public uint[] like_preferences
		{
			get
			{
				return likePreferences;
			}
			set
			{
				AnimalPreferenceData holder = this;
				// This uses the same reference check as the fish ids, so only a different array
				// instance raises a notification.
				if (!object.Equals(likePreferences, value))
				{
					likePreferences = value;
					holder.OnPropertyChanged(nameof(like_preferences));
				}
			}
		}

		[ProtoMember(2, Name = "dislike_preferences", DataFormat = DataFormat.TwosComplement)]
		public uint[] dislike_preferences
		{
			get
			{
				return dislikePreferences;
			}
			set
			{
				AnimalPreferenceData holder = this;
				if (!object.Equals(dislikePreferences, value))
				{
					dislikePreferences = value;
					holder.OnPropertyChanged(nameof(dislike_preferences));
				}
			}
		}

		/// <summary>
		/// Required, so it is written even when 0. The backing field is non-nullable, which makes
		/// "unset" and 0 the same state.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "favorite_preference", DataFormat = DataFormat.TwosComplement)]
		public uint favorite_preference
		{
			get
			{
				return favoritePreference;
			}
			set
			{
				AnimalPreferenceData holder = this;
				if (favoritePreference != value)
				{
					favoritePreference = value;
					holder.OnPropertyChanged(nameof(favorite_preference));
				}
			}
		}

		/// <summary>
		/// A get-only list created together with the object. protobuf-net adds decoded entries to
		/// it, callers edit it in place, and list edits raise no change notification.
		/// </summary>
		[ProtoMember(4, Name = "preference_knowledge", DataFormat = DataFormat.Default)]
		public List<PreferenceKnowledge> preference_knowledge => preferenceKnowledge;
	}
	/// <summary>
	/// One household's entry: a required household id, unknown and known tag arrays, an optional
	/// general timestamp and a list of per-category timestamps.
	/// </summary>
	[ProtoContract]
	public class PreferenceKnowledge : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong householdId;

		private uint[] unknownTags;

		private uint[] knownTags;

		private List<CategoryKnowledge> categoryTimestamp = new List<CategoryKnowledge>();

		private ulong? __pbn__general_timestamp;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Required field 1, written even when 0, because a plain ulong has no unset state.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "household_id")]
		public ulong household_id
		{
			get
			{
				return householdId;
			}
			set
			{
				PreferenceKnowledge holder = this;
				if (householdId != value)
				{
					householdId = value;
					holder.OnPropertyChanged(nameof(household_id));
				}
			}
		}

		[ProtoMember(2, Name = "unknown_tags", DataFormat = DataFormat.TwosComplement)]
		public uint[] unknown_tags
		{
			get
			{
				return unknownTags;
			}
			set
			{
				PreferenceKnowledge holder = this;
				if (!object.Equals(unknownTags, value))
				{
					unknownTags = value;
					holder.OnPropertyChanged(nameof(unknown_tags));
				}
			}
		}

		[ProtoMember(3, Name = "known_tags", DataFormat = DataFormat.TwosComplement)]
		public uint[] known_tags
		{
			get
			{
				return knownTags;
			}
			set
			{
				PreferenceKnowledge holder = this;
				if (!object.Equals(knownTags, value))
				{
					knownTags = value;
					holder.OnPropertyChanged(nameof(known_tags));
				}
			}
		}

		/// <summary>
		/// The only optional scalar in this class. It reads 0 when unset and is written as a
		/// varint.
		/// </summary>
		[ProtoMember(4, Name = "general_timestamp", DataFormat = DataFormat.Default)]
		public ulong general_timestamp
		{
			get
			{
				return __pbn__general_timestamp.GetValueOrDefault();
			}
			set
			{
				PreferenceKnowledge holder = this;
				// Compared with the backing field, so setting 0 while unset stores it and
				// ShouldSerializegeneral_timestamp returns true.
				if (__pbn__general_timestamp != value)
				{
					__pbn__general_timestamp = value;
					holder.OnPropertyChanged(nameof(general_timestamp));
				}
			}
		}

		/// <summary>
		/// Lets protobuf-net skip field 4 unless a value was assigned since construction or since
		/// the last Resetgeneral_timestamp.
		/// </summary>
		public bool ShouldSerializegeneral_timestamp()
		{
			return __pbn__general_timestamp != null;
		}

		public void Resetgeneral_timestamp()
		{
			__pbn__general_timestamp = null;
		}

		/// <summary>
		/// Field 5 collects CategoryKnowledge entries. The list does not check for entries that
		/// share a category_tag.
		/// </summary>
		[ProtoMember(5, Name = "category_timestamp", DataFormat = DataFormat.Default)]
		public List<CategoryKnowledge> category_timestamp => categoryTimestamp;
	}
	/// <summary>
	/// A pair of required values, a category tag and a timestamp. Both are plain fields, so a
	/// default instance writes tag 0 and timestamp 0.
	/// </summary>
	[ProtoContract]
	public class CategoryKnowledge : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint categoryTag;

		private ulong timestampValue;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true, Name = "category_tag", DataFormat = DataFormat.TwosComplement)]
		public uint category_tag
		{
			get
			{
				return categoryTag;
			}
			set
			{
				CategoryKnowledge holder = this;
				if (categoryTag != value)
				{
					categoryTag = value;
					holder.OnPropertyChanged(nameof(category_tag));
				}
			}
		}

		/// <summary>
		/// No DataFormat is given, so the ulong uses protobuf-net's default varint encoding.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = "timestamp")]
		public ulong timestamp
		{
			get
			{
				return timestampValue;
			}
			set
			{
				CategoryKnowledge holder = this;
				if (timestampValue != value)
				{
					timestampValue = value;
					holder.OnPropertyChanged(nameof(timestamp));
				}
			}
		}
	}
	/// <summary>
	/// Holds an optional assigned home id and is attached to PersistableData as extension field
	/// 21067.
	/// </summary>
	[ProtoContract]
	public class PersistableAnimalObjectComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__assigned_home_id;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, Name = "assigned_home_id")]
		public ulong assigned_home_id
		{
			get
			{
				return __pbn__assigned_home_id.GetValueOrDefault();
			}
			set
			{
				PersistableAnimalObjectComponent holder = this;
				// As with the location fields, assigning 0 to an unset id stores it, so 0 is
				// written.
				if (__pbn__assigned_home_id != value)
				{
					__pbn__assigned_home_id = value;
					holder.OnPropertyChanged(nameof(assigned_home_id));
				}
			}
		}

		/// <summary>
		/// Separates "no home id" from an explicitly stored 0, which the getter alone cannot do.
		/// </summary>
		public bool ShouldSerializeassigned_home_id()
		{
			return __pbn__assigned_home_id != null;
		}

		public void Resetassigned_home_id()
		{
			__pbn__assigned_home_id = null;
		}

		/// <summary>
		/// Accessor pair for extension field 21067; Get returns null for a null obj, and Set
		/// appends without replacing.
		/// </summary>
		public static class Extensions
		{
			public static PersistableAnimalObjectComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj != null)
				{
					return Extensible.GetValue<PersistableAnimalObjectComponent>(obj, 21067);
				}
				return default(PersistableAnimalObjectComponent);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableAnimalObjectComponent value)
			{
				Extensible.AppendValue(obj, 21067, value);
			}
		}
	}
}
namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Sale state for one object: price, seller id, buyer name and three timer values, each
	/// optional. It is attached as extension field 21068.
	/// </summary>
	[ProtoContract]
	public class PersistableObjectFashionMarketplaceComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__sale_price;

		private ulong? __pbn__seller_sim_id;

		private string __pbn__buyer_name;

		private ulong? __pbn__expiration_timer_time;

		private ulong? __pbn__sale_timer_time;

		private ulong? __pbn__delivery_timer_time;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// A uint written as a varint. A price never assigned reads 0 and is left out of output.
		/// </summary>
		[ProtoMember(1, Name = "sale_price", DataFormat = DataFormat.TwosComplement)]
		public uint sale_price
		{
			get
			{
				return __pbn__sale_price.GetValueOrDefault();
			}
			set
			{
				PersistableObjectFashionMarketplaceComponent holder = this;
				if (__pbn__sale_price != value)
				{
					__pbn__sale_price = value;
					holder.OnPropertyChanged(nameof(sale_price));
				}
			}
		}

		public bool ShouldSerializesale_price()
		{
			return __pbn__sale_price != null;
		}

		public void Resetsale_price()
		{
			__pbn__sale_price = null;
		}

		[ProtoMember(2, Name = "seller_sim_id")]
		public ulong seller_sim_id
		{
			get
			{
				return __pbn__seller_sim_id.GetValueOrDefault();
			}
			set
			{
				PersistableObjectFashionMarketplaceComponent holder = this;
				if (__pbn__seller_sim_id != value)
				{
					__pbn__seller_sim_id = value;
					holder.OnPropertyChanged(nameof(seller_sim_id));
				}
			}
		}

		public bool ShouldSerializeseller_sim_id()
		{
			return __pbn__seller_sim_id != null;
		}

		public void Resetseller_sim_id()
		{
			__pbn__seller_sim_id = null;
		}

		/// <summary>
		/// Unset reads as an empty string rather than null, so this getter never returns null.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(3, Name = "buyer_name", DataFormat = DataFormat.Default)]
		public string buyer_name
		{
			get
			{
				return __pbn__buyer_name ?? "";
			}
			set
			{
				PersistableObjectFashionMarketplaceComponent holder = this;
				// This compares the raw field. Assigning "" to an unset name does store "" and
				// makes it serialize, and assigning null clears it and raises a change.
				if (!string.Equals(__pbn__buyer_name, value, StringComparison.Ordinal))
				{
					__pbn__buyer_name = value;
					holder.OnPropertyChanged(nameof(buyer_name));
				}
			}
		}

		/// <summary>
		/// Unlike the getter, this checks the raw field. It returns true after "" is assigned, and
		/// false after null is assigned or Resetbuyer_name is called.
		/// </summary>
		public bool ShouldSerializebuyer_name()
		{
			return __pbn__buyer_name != null;
		}

		public void Resetbuyer_name()
		{
			__pbn__buyer_name = null;
		}

		/// <summary>
		/// The three timer fields, 4 to 6, are independent nullable ulongs, each set, written and
		/// reset on its own.
		/// </summary>
		[ProtoMember(4, Name = "expiration_timer_time", DataFormat = DataFormat.Default)]
		public ulong expiration_timer_time
		{
			get
			{
				return __pbn__expiration_timer_time.GetValueOrDefault();
			}
			set
			{
				PersistableObjectFashionMarketplaceComponent holder = this;
				if (__pbn__expiration_timer_time != value)
				{
					__pbn__expiration_timer_time = value;
					holder.OnPropertyChanged(nameof(expiration_timer_time));
				}
			}
		}

		public bool ShouldSerializeexpiration_timer_time()
		{
			return __pbn__expiration_timer_time != null;
		}

		public void Resetexpiration_timer_time()
		{
			__pbn__expiration_timer_time = null;
		}

		[ProtoMember(5, Name = "sale_timer_time")]
		public ulong sale_timer_time
		{
			get
			{
				return __pbn__sale_timer_time.GetValueOrDefault();
			}
			set
			{
				PersistableObjectFashionMarketplaceComponent holder = this;
				if (__pbn__sale_timer_time != value)
				{
					__pbn__sale_timer_time = value;
					holder.OnPropertyChanged(nameof(sale_timer_time));
				}
			}
		}

		public bool ShouldSerializesale_timer_time()
		{
			return __pbn__sale_timer_time != null;
		}

		public void Resetsale_timer_time()
		{
			__pbn__sale_timer_time = null;
		}

		[ProtoMember(6, Name = "delivery_timer_time")]
		public ulong delivery_timer_time
		{
			get
			{
				return __pbn__delivery_timer_time.GetValueOrDefault();
			}
			set
			{
				PersistableObjectFashionMarketplaceComponent holder = this;
				if (__pbn__delivery_timer_time != value)
				{
					__pbn__delivery_timer_time = value;
					holder.OnPropertyChanged(nameof(delivery_timer_time));
				}
			}
		}

		public bool ShouldSerializedelivery_timer_time()
		{
			return __pbn__delivery_timer_time != null;
		}

		public void Resetdelivery_timer_time()
		{
			__pbn__delivery_timer_time = null;
		}

		/// <summary>
		/// The same accessor pattern, keyed by extension field 21068.
		/// </summary>
		public static class Extensions
		{
			public static PersistableObjectFashionMarketplaceComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj != null)
				{
					return Extensible.GetValue<PersistableObjectFashionMarketplaceComponent>(obj, 21068);
				}
				return default(PersistableObjectFashionMarketplaceComponent);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectFashionMarketplaceComponent value)
			{
				Extensible.AppendValue(obj, 21068, value);
			}
		}
	}
	/// <summary>
	/// Holds an icon ResourceKey, attached to PersistableData as extension field 21070.
	/// </summary>
	[ProtoContract]
	public class PersistableBrandingIconComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ResourceKey iconKey;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Field 1 has no ShouldSerialize method, so whether it is written depends only on the
		/// stored ResourceKey value.
		/// </summary>
		[ProtoMember(1, Name = "icon", DataFormat = DataFormat.Default)]
		public ResourceKey icon
		{
			get
			{
				return iconKey;
			}
			set
			{
				PersistableBrandingIconComponent holder = this;
				if (!object.Equals(iconKey, value))
				{
					iconKey = value;
					holder.OnPropertyChanged(nameof(icon));
				}
			}
		}

		/// <summary>
		/// Accessor pair for extension field 21070; a null obj makes the getter return null.
		/// </summary>
		public static class Extensions
		{
			public static PersistableBrandingIconComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj != null)
				{
					return Extensible.GetValue<PersistableBrandingIconComponent>(obj, 21070);
				}
				return default(PersistableBrandingIconComponent);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableBrandingIconComponent value)
			{
				Extensible.AppendValue(obj, 21070, value);
			}
		}
	}
	/// <summary>
	/// Tracks applied lunar effects and is attached as extension field 21069, one below the
	/// branding icon's 21070.
	/// </summary>
	[ProtoContract]
	public class PersistableLunarEffectTracker : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private List<AppliedLunarEffect> appliedEffects = new List<AppliedLunarEffect>();

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// A get-only list that is never null. protobuf-net adds decoded entries to this existing
		/// list rather than replacing it.
		/// </summary>
		[ProtoMember(1, Name = "applied_effects", DataFormat = DataFormat.Default)]
		public List<AppliedLunarEffect> applied_effects => appliedEffects;

		/// <summary>
		/// Accessor pair for extension field 21069, following the same null check and append rules
		/// as the other components.
		/// </summary>
		public static class Extensions
		{
			public static PersistableLunarEffectTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj != null)
				{
					return Extensible.GetValue<PersistableLunarEffectTracker>(obj, 21069);
				}
				return default(PersistableLunarEffectTracker);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableLunarEffectTracker value)
			{
				Extensible.AppendValue(obj, 21069, value);
			}
		}
	}
	/// <summary>
	/// One applied effect: an effect id and a start time, both optional.
	/// </summary>
	[ProtoContract]
	public class AppliedLunarEffect : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__lunar_effect_id;

		private ulong? __pbn__effect_start_time;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize writes the id as eight bytes (fixed64), unlike effect_start_time, which is a
		/// varint.
		/// </summary>
		[ProtoMember(1, Name = "lunar_effect_id", DataFormat = DataFormat.FixedSize)]
		public ulong lunar_effect_id
		{
			get
			{
				return __pbn__lunar_effect_id.GetValueOrDefault();
			}
			set
			{
				AppliedLunarEffect holder = this;
				// As with the other optional fields, setting 0 while unset stores the id, so it is
				// written.
				if (__pbn__lunar_effect_id != value)
				{
					__pbn__lunar_effect_id = value;
					holder.OnPropertyChanged(nameof(lunar_effect_id));
				}
			}
		}

		public bool ShouldSerializelunar_effect_id()
		{
			return __pbn__lunar_effect_id != null;
		}

		public void Resetlunar_effect_id()
		{
			__pbn__lunar_effect_id = null;
		}

		[ProtoMember(2, Name = "effect_start_time", DataFormat = DataFormat.Default)]
		public ulong effect_start_time
		{
			get
			{
				return __pbn__effect_start_time.GetValueOrDefault();
			}
			set
			{
				AppliedLunarEffect holder = this;
				if (__pbn__effect_start_time != value)
				{
					__pbn__effect_start_time = value;
					holder.OnPropertyChanged(nameof(effect_start_time));
				}
			}
		}

		/// <summary>
		/// Returns false on a fresh instance. An effect with no start time is then written without
		/// field 2 and reads back a start time of 0.
		/// </summary>
		public bool ShouldSerializeeffect_start_time()
		{
			return __pbn__effect_start_time != null;
		}

		public void Reseteffect_start_time()
		{
			__pbn__effect_start_time = null;
		}
	}
}
