/*
 * Defines protobuf-net message contracts for save data: a full save slot, a header-only view of
 * the same slot, a list of slot ids keyed by a nucleus_id, and a lot coordinate. Each scalar
 * member keeps a nullable backing field, so "never set" differs from "set to the default". Getters
 * turn absence into a default. Setters store the value and call OnPropertyChanged only when it
 * differs from the backing field. ShouldSerialize* reports presence, and Reset* clears it. Array
 * and nested-message members have no presence methods: null means absent. Each class implements
 * IExtensible, so unknown fields are kept in __pbn__extensionData.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using SolneNia.Shared;
using EA.Draneto;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence;

/// <summary>
/// The ProtoMember numbers 1 to 18 are the wire identity of each member, and each number is used
/// once. Renaming a property leaves the bytes unchanged. Changing a number or a DataFormat changes
/// what is written and what existing data is read into.
/// </summary>
[ProtoBuf.ProtoContract]
public class SaveSlotData : BRADATOProtoBuf, ProtoBuf.IExtensible
{
	/// <summary>
	/// Holds fields found on the wire that have no matching member here. protobuf-net writes it
	/// back on serialisation, so unknown fields survive a read followed by a write.
	/// </summary>
	private ProtoBuf.IExtension __pbn__extensionData;

	/// <summary>
	/// Null means never assigned or cleared by Resetslot_id. This is how an explicit 0 stays
	/// distinguishable from absent.
	/// </summary>
	private ulong? __pbn__slot_id;

	private ulong[] __pbn__neighboorhoods;

	private ulong? __pbn__last_neighborhood;

	private ulong[] __pbn__zones;

	private ulong? __pbn__last_zone;

	private IdList __pbn__households;

	private bool? __pbn__is_migrated;

	private GameplaySaveSlotData __pbn__gameplay_data;

	private string __pbn__slot_name;

	private ulong? __pbn__timestamp;

	private ulong? __pbn__active_household_id;

	private ulong? __pbn__nucleus_id;

	private ulong? __pbn__s4_guid_seed;

	private uint? __pbn__compatibility_version;

	private bool? __pbn__trigger_tutorial_drama_node;

	private int? __pbn__tutorial_mode;

	private GameContentData __pbn__game_content_data;

	private bool? __pbn__applied_aging_fixup;

	/// <summary>
	/// Explicit interface implementation, so it does not show up on the class surface.
	/// Extensible.GetExtensionObject allocates into the field through the ref only when
	/// createIfMissing is true. With false it returns whatever is there, which may be null.
	/// </summary>
	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// FixedSize writes slot_id as an 8-byte fixed64 whatever its size. For example, 5 takes 8
	/// bytes here but 1 byte as a varint, like timestamp at tag 10.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(1, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong slot_id
	{
		get
		{
			return __pbn__slot_id ?? 0;
		}
		set
		{
			// The comparison reads the backing field, so assigning 0 to an absent slot_id stores it
			// and it is serialised. The same holds for every scalar setter below, each with its own
			// default.
			if (__pbn__slot_id != value)
			{
				__pbn__slot_id = value;
				OnPropertyChanged("slot_id");
			}
		}
	}

	/// <summary>
	/// protobuf-net finds ShouldSerialize&lt;Name&gt; by convention. This returns true once a
	/// setter has stored a value and no Reset has run since, so a stored 0 is still written.
	/// </summary>
	public bool ShouldSerializeslot_id()
	{
		return __pbn__slot_id.HasValue;
	}

	/// <summary>
	/// Clears presence without calling OnPropertyChanged, so listeners are not told, even though
	/// the getter may go from, say, 42 to 0.
	/// </summary>
	public void Resetslot_id()
	{
		__pbn__slot_id = null;
	}

	/// <summary>
	/// Has no ShouldSerialize or Reset pair, and the getter returns null when unset, not an empty
	/// array. object.Equals on arrays compares references. A new array with the same contents
	/// therefore notifies, while editing the stored array in place does not.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong[] neighboorhoods
	{
		get
		{
			return __pbn__neighboorhoods;
		}
		set
		{
			if (!object.Equals(__pbn__neighboorhoods, value))
			{
				__pbn__neighboorhoods = value;
				OnPropertyChanged("neighboorhoods");
			}
		}
	}

	/// <summary>
	/// Reads 0 when absent, so only ShouldSerializelast_neighborhood tells a stored 0 from a
	/// missing value.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(3, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong last_neighborhood
	{
		get
		{
			return __pbn__last_neighborhood ?? 0;
		}
		set
		{
			if (__pbn__last_neighborhood != value)
			{
				__pbn__last_neighborhood = value;
				OnPropertyChanged("last_neighborhood");
			}
		}
	}

	public bool ShouldSerializelast_neighborhood()
	{
		return __pbn__last_neighborhood.HasValue;
	}

	public void Resetlast_neighborhood()
	{
		__pbn__last_neighborhood = null;
	}

	/// <summary>
	/// Same rules as neighboorhoods: null when absent, reference comparison, and no notification
	/// for in-place edits.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(4, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong[] zones
	{
		get
		{
			return __pbn__zones;
		}
		set
		{
			if (!object.Equals(__pbn__zones, value))
			{
				__pbn__zones = value;
				OnPropertyChanged("zones");
			}
		}
	}

	[ProtoBuf.ProtoMemberAttribute(5, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong last_zone
	{
		get
		{
			return __pbn__last_zone ?? 0;
		}
		set
		{
			if (__pbn__last_zone != value)
			{
				__pbn__last_zone = value;
				OnPropertyChanged("last_zone");
			}
		}
	}

	public bool ShouldSerializelast_zone()
	{
		return __pbn__last_zone.HasValue;
	}

	public void Resetlast_zone()
	{
		__pbn__last_zone = null;
	}

	/// <summary>
	/// Nested message with no DataFormat. object.Equals dispatches to IdList's own Equals, so
	/// whether an equal-but-distinct instance notifies depends on that type.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(6)]
	public IdList households
	{
		get
		{
			return __pbn__households;
		}
		set
		{
			if (!object.Equals(__pbn__households, value))
			{
				__pbn__households = value;
				OnPropertyChanged("households");
			}
		}
	}

	/// <summary>
	/// Reads false when absent. Callers that must tell absent from an explicit false need
	/// ShouldSerializeis_migrated.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(7)]
	public bool is_migrated
	{
		get
		{
			return __pbn__is_migrated ?? false;
		}
		set
		{
			if (__pbn__is_migrated != value)
			{
				__pbn__is_migrated = value;
				OnPropertyChanged("is_migrated");
			}
		}
	}

	public bool ShouldSerializeis_migrated()
	{
		return __pbn__is_migrated.HasValue;
	}

	public void Resetis_migrated()
	{
		__pbn__is_migrated = null;
	}

	/// <summary>
	/// The getter hands out the stored instance itself. Changes made through it raise no
	/// notification on this object.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(8)]
	public GameplaySaveSlotData gameplay_data
	{
		get
		{
			return __pbn__gameplay_data;
		}
		set
		{
			if (!object.Equals(__pbn__gameplay_data, value))
			{
				__pbn__gameplay_data = value;
				OnPropertyChanged("gameplay_data");
			}
		}
	}

	/// <summary>
	/// DefaultValue("") matches the getter's fallback. Assigning null to a stored name clears it,
	/// notifies, and makes ShouldSerializeslot_name false, which is Resetslot_name plus a
	/// notification.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(9)]
	[DefaultValue("")]
	public string slot_name
	{
		get
		{
			return __pbn__slot_name ?? "";
		}
		set
		{
			// This compares the raw field. Assigning "" to an absent name therefore stores it, and
			// it gets serialised.
			if (!string.Equals(__pbn__slot_name, value, System.StringComparison.Ordinal))
			{
				__pbn__slot_name = value;
				OnPropertyChanged("slot_name");
			}
		}
	}

	/// <summary>
	/// Tests for null, not emptiness, so a stored "" is written as a zero-length string.
	/// </summary>
	public bool ShouldSerializeslot_name()
	{
		return __pbn__slot_name != null;
	}

	public void Resetslot_name()
	{
		__pbn__slot_name = null;
	}

	/// <summary>
	/// No DataFormat, so this is a varint. A value below 128 takes 1 byte, and the largest ulong
	/// takes 10.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(10)]
	public ulong timestamp
	{
		get
		{
			return __pbn__timestamp ?? 0;
		}
		set
		{
			if (__pbn__timestamp != value)
			{
				__pbn__timestamp = value;
				OnPropertyChanged("timestamp");
			}
		}
	}

	public bool ShouldSerializetimestamp()
	{
		return __pbn__timestamp.HasValue;
	}

	public void Resettimestamp()
	{
		__pbn__timestamp = null;
	}

	/// <summary>
	/// Varint, like timestamp, while nucleus_id and s4_guid_seed use fixed64.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(11)]
	public ulong active_household_id
	{
		get
		{
			return __pbn__active_household_id ?? 0;
		}
		set
		{
			if (__pbn__active_household_id != value)
			{
				__pbn__active_household_id = value;
				OnPropertyChanged("active_household_id");
			}
		}
	}

	public bool ShouldSerializeactive_household_id()
	{
		return __pbn__active_household_id.HasValue;
	}

	public void Resetactive_household_id()
	{
		__pbn__active_household_id = null;
	}

	/// <summary>
	/// fixed64 at tag 12. SaveListData carries its own nucleus_id at tag 1 of a different message.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(12, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong nucleus_id
	{
		get
		{
			return __pbn__nucleus_id ?? 0;
		}
		set
		{
			if (__pbn__nucleus_id != value)
			{
				__pbn__nucleus_id = value;
				OnPropertyChanged("nucleus_id");
			}
		}
	}

	public bool ShouldSerializenucleus_id()
	{
		return __pbn__nucleus_id.HasValue;
	}

	public void Resetnucleus_id()
	{
		__pbn__nucleus_id = null;
	}

	/// <summary>
	/// Reads 0 when absent. Check ShouldSerializes4_guid_seed before treating 0 as a stored seed.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(13, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong s4_guid_seed
	{
		get
		{
			return __pbn__s4_guid_seed ?? 0;
		}
		set
		{
			if (__pbn__s4_guid_seed != value)
			{
				__pbn__s4_guid_seed = value;
				OnPropertyChanged("s4_guid_seed");
			}
		}
	}

	public bool ShouldSerializes4_guid_seed()
	{
		return __pbn__s4_guid_seed.HasValue;
	}

	public void Resets4_guid_seed()
	{
		__pbn__s4_guid_seed = null;
	}

	/// <summary>
	/// uint written as a varint, reading 0 when absent.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(14)]
	public uint compatibility_version
	{
		get
		{
			return __pbn__compatibility_version ?? 0;
		}
		set
		{
			if (__pbn__compatibility_version != value)
			{
				__pbn__compatibility_version = value;
				OnPropertyChanged("compatibility_version");
			}
		}
	}

	public bool ShouldSerializecompatibility_version()
	{
		return __pbn__compatibility_version.HasValue;
	}

	public void Resetcompatibility_version()
	{
		__pbn__compatibility_version = null;
	}

	/// <summary>
	/// Reads false when absent, like is_migrated.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(15)]
	public bool trigger_tutorial_drama_node
	{
		get
		{
			return __pbn__trigger_tutorial_drama_node ?? false;
		}
		set
		{
			if (__pbn__trigger_tutorial_drama_node != value)
			{
				__pbn__trigger_tutorial_drama_node = value;
				OnPropertyChanged("trigger_tutorial_drama_node");
			}
		}
	}

	public bool ShouldSerializetrigger_tutorial_drama_node()
	{
		return __pbn__trigger_tutorial_drama_node.HasValue;
	}

	public void Resettrigger_tutorial_drama_node()
	{
		__pbn__trigger_tutorial_drama_node = null;
	}

	/// <summary>
	/// The fallback of 1 matches [DefaultValue(1)]. Assigning 1 while absent stores it, as does
	/// assigning 0.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(16)]
	[DefaultValue(1)]
	public int tutorial_mode
	{
		get
		{
			return __pbn__tutorial_mode ?? 1;
		}
		set
		{
			if (__pbn__tutorial_mode != value)
			{
				__pbn__tutorial_mode = value;
				OnPropertyChanged("tutorial_mode");
			}
		}
	}

	public bool ShouldSerializetutorial_mode()
	{
		return __pbn__tutorial_mode.HasValue;
	}

	/// <summary>
	/// After a reset the getter reads 1, not 0, because of the fallback above.
	/// </summary>
	public void Resettutorial_mode()
	{
		__pbn__tutorial_mode = null;
	}

	/// <summary>
	/// Shares tag 17 with SaveSlotDataDescOnly.game_content_data, so both classes read the same
	/// bytes into this type.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(17)]
	public GameContentData game_content_data
	{
		get
		{
			return __pbn__game_content_data;
		}
		set
		{
			if (!object.Equals(__pbn__game_content_data, value))
			{
				__pbn__game_content_data = value;
				OnPropertyChanged("game_content_data");
			}
		}
	}

	/// <summary>
	/// DefaultValue(false) matches the getter's fallback.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(18)]
	[DefaultValue(false)]
	public bool applied_aging_fixup
	{
		get
		{
			return __pbn__applied_aging_fixup ?? false;
		}
		set
		{
			if (__pbn__applied_aging_fixup != value)
			{
				__pbn__applied_aging_fixup = value;
				OnPropertyChanged("applied_aging_fixup");
			}
		}
	}

	public bool ShouldSerializeapplied_aging_fixup()
	{
		return __pbn__applied_aging_fixup.HasValue;
	}

	/// <summary>
	/// Like the other resets, this sends no notification.
	/// </summary>
	public void Resetapplied_aging_fixup()
	{
		__pbn__applied_aging_fixup = null;
	}

}

/// <summary>
/// Reuses SaveSlotData's numbers and formats for tags 1, 9, 10, 11, 14 and 17, so a full slot's
/// bytes can be read into this smaller type. Tags 2–8, 12, 13, 15, 16 and 18 then go to the
/// extension data. Changing a number or a DataFormat in only one of the two classes breaks that
/// match.
/// </summary>
[ProtoBuf.ProtoContract]
public class SaveSlotDataDescOnly : BRADATOProtoBuf, ProtoBuf.IExtensible
{
	/// <summary>
	/// When a full slot is read here, this holds the slot's other fields, and they are written back
	/// if the object is serialised again.
	/// </summary>
	private ProtoBuf.IExtension __pbn__extensionData;

	private ulong? __pbn__slot_id;

	private string __pbn__slot_name;

	private ulong? __pbn__timestamp;

	private ulong? __pbn__active_household_id;

	private uint? __pbn__compatibility_version;

	private GameContentData __pbn__game_content_data;

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Must stay FixedSize to match tag 1 in SaveSlotData.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(1, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong slot_id
	{
		get
		{
			return __pbn__slot_id ?? 0;
		}
		set
		{
			if (__pbn__slot_id != value)
			{
				__pbn__slot_id = value;
				OnPropertyChanged("slot_id");
			}
		}
	}

	public bool ShouldSerializeslot_id()
	{
		return __pbn__slot_id.HasValue;
	}

	public void Resetslot_id()
	{
		__pbn__slot_id = null;
	}

	/// <summary>
	/// The gaps in numbering come from mirroring SaveSlotData's tags, not from sequential
	/// numbering.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(9)]
	[DefaultValue("")]
	public string slot_name
	{
		get
		{
			return __pbn__slot_name ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__slot_name, value, System.StringComparison.Ordinal))
			{
				__pbn__slot_name = value;
				OnPropertyChanged("slot_name");
			}
		}
	}

	public bool ShouldSerializeslot_name()
	{
		return __pbn__slot_name != null;
	}

	public void Resetslot_name()
	{
		__pbn__slot_name = null;
	}

	[ProtoBuf.ProtoMemberAttribute(10)]
	public ulong timestamp
	{
		get
		{
			return __pbn__timestamp ?? 0;
		}
		set
		{
			if (__pbn__timestamp != value)
			{
				__pbn__timestamp = value;
				OnPropertyChanged("timestamp");
			}
		}
	}

	public bool ShouldSerializetimestamp()
	{
		return __pbn__timestamp.HasValue;
	}

	public void Resettimestamp()
	{
		__pbn__timestamp = null;
	}

	/// <summary>
	/// Varint, matching tag 11 in SaveSlotData.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(11)]
	public ulong active_household_id
	{
		get
		{
			return __pbn__active_household_id ?? 0;
		}
		set
		{
			if (__pbn__active_household_id != value)
			{
				__pbn__active_household_id = value;
				OnPropertyChanged("active_household_id");
			}
		}
	}

	public bool ShouldSerializeactive_household_id()
	{
		return __pbn__active_household_id.HasValue;
	}

	public void Resetactive_household_id()
	{
		__pbn__active_household_id = null;
	}

	/// <summary>
	/// Varint uint, matching tag 14 in SaveSlotData.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(14)]
	public uint compatibility_version
	{
		get
		{
			return __pbn__compatibility_version ?? 0;
		}
		set
		{
			if (__pbn__compatibility_version != value)
			{
				__pbn__compatibility_version = value;
				OnPropertyChanged("compatibility_version");
			}
		}
	}

	public bool ShouldSerializecompatibility_version()
	{
		return __pbn__compatibility_version.HasValue;
	}

	public void Resetcompatibility_version()
	{
		__pbn__compatibility_version = null;
	}

	[ProtoBuf.ProtoMemberAttribute(17)]
	public GameContentData game_content_data
	{
		get
		{
			return __pbn__game_content_data;
		}
		set
		{
			if (!object.Equals(__pbn__game_content_data, value))
			{
				__pbn__game_content_data = value;
				OnPropertyChanged("game_content_data");
			}
		}
	}

}

/// <summary>
/// Pairs a nucleus_id at tag 1 with slot ids at tag 2, both fixed64. Its numbering is independent
/// of SaveSlotData.
/// </summary>
[ProtoBuf.ProtoContract]
public class SaveListData : BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private ulong? __pbn__nucleus_id;

	private ulong[] __pbn__slot_ids;

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoBuf.ProtoMemberAttribute(1, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong nucleus_id
	{
		get
		{
			return __pbn__nucleus_id ?? 0;
		}
		set
		{
			if (__pbn__nucleus_id != value)
			{
				__pbn__nucleus_id = value;
				OnPropertyChanged("nucleus_id");
			}
		}
	}

	public bool ShouldSerializenucleus_id()
	{
		return __pbn__nucleus_id.HasValue;
	}

	public void Resetnucleus_id()
	{
		__pbn__nucleus_id = null;
	}

	/// <summary>
	/// Null when absent. Nothing here enforces order or uniqueness, so duplicate ids are kept as
	/// given.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong[] slot_ids
	{
		get
		{
			return __pbn__slot_ids;
		}
		set
		{
			if (!object.Equals(__pbn__slot_ids, value))
			{
				__pbn__slot_ids = value;
				OnPropertyChanged("slot_ids");
			}
		}
	}
}

/// <summary>
/// Seven float members: x, y, z and rot_x to rot_w. Protobuf floats are always 32-bit fixed, so no
/// DataFormat is given. An empty LotCoord reads every member as 0f, including rot_w.
/// </summary>
[ProtoBuf.ProtoContract]
public class LotCoord : BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private float? __pbn__x;

	private float? __pbn__y;

	private float? __pbn__z;

	private float? __pbn__rot_x;

	private float? __pbn__rot_y;

	private float? __pbn__rot_z;

	private float? __pbn__rot_w;

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoBuf.ProtoMemberAttribute(1)]
	public float x
	{
		get
		{
			return __pbn__x ?? 0f;
		}
		set
		{
			// Float comparison: NaN never equals itself, so assigning NaN always stores and
			// notifies. -0f equals 0f, so assigning -0f over a stored 0f is ignored.
			if (__pbn__x != value)
			{
				__pbn__x = value;
				OnPropertyChanged("x");
			}
		}
	}

	/// <summary>
	/// True for any stored value, including 0f and NaN, so those are written.
	/// </summary>
	public bool ShouldSerializex()
	{
		return __pbn__x.HasValue;
	}

	/// <summary>
	/// The getter then reads 0f, with no notification.
	/// </summary>
	public void Resetx()
	{
		__pbn__x = null;
	}

	[ProtoBuf.ProtoMemberAttribute(2)]
	public float y
	{
		get
		{
			return __pbn__y ?? 0f;
		}
		set
		{
			if (__pbn__y != value)
			{
				__pbn__y = value;
				OnPropertyChanged("y");
			}
		}
	}

	public bool ShouldSerializey()
	{
		return __pbn__y.HasValue;
	}

	public void Resety()
	{
		__pbn__y = null;
	}

	[ProtoBuf.ProtoMemberAttribute(3)]
	public float z
	{
		get
		{
			return __pbn__z ?? 0f;
		}
		set
		{
			if (__pbn__z != value)
			{
				__pbn__z = value;
				OnPropertyChanged("z");
			}
		}
	}

	public bool ShouldSerializez()
	{
		return __pbn__z.HasValue;
	}

	public void Resetz()
	{
		__pbn__z = null;
	}

	[ProtoBuf.ProtoMemberAttribute(4)]
	public float rot_x
	{
		get
		{
			return __pbn__rot_x ?? 0f;
		}
		set
		{
			if (__pbn__rot_x != value)
			{
				__pbn__rot_x = value;
				OnPropertyChanged("rot_x");
			}
		}
	}

	public bool ShouldSerializerot_x()
	{
		return __pbn__rot_x.HasValue;
	}

	public void Resetrot_x()
	{
		__pbn__rot_x = null;
	}

	[ProtoBuf.ProtoMemberAttribute(5)]
	public float rot_y
	{
		get
		{
			return __pbn__rot_y ?? 0f;
		}
		set
		{
			if (__pbn__rot_y != value)
			{
				__pbn__rot_y = value;
				OnPropertyChanged("rot_y");
			}
		}
	}

	public bool ShouldSerializerot_y()
	{
		return __pbn__rot_y.HasValue;
	}

	public void Resetrot_y()
	{
		__pbn__rot_y = null;
	}

	[ProtoBuf.ProtoMemberAttribute(6)]
	public float rot_z
	{
		get
		{
			return __pbn__rot_z ?? 0f;
		}
		set
		{
			if (__pbn__rot_z != value)
			{
				__pbn__rot_z = value;
				OnPropertyChanged("rot_z");
			}
		}
	}

	public bool ShouldSerializerot_z()
	{
		return __pbn__rot_z.HasValue;
	}

	public void Resetrot_z()
	{
		__pbn__rot_z = null;
	}

	/// <summary>
	/// Reads 0f when absent, like the other rotation members.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(7)]
	public float rot_w
	{
		get
		{
			return __pbn__rot_w ?? 0f;
		}
		set
		{
			if (__pbn__rot_w != value)
			{
				__pbn__rot_w = value;
				OnPropertyChanged("rot_w");
			}
		}
	}

	public bool ShouldSerializerot_w()
	{
		return __pbn__rot_w.HasValue;
	}

	public void Resetrot_w()
	{
		__pbn__rot_w = null;
	}

}
