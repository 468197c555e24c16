/*
 * Defines protobuf-net message contracts for persisted event and component data. Each class maps
 * its properties to numbered protobuf fields, keeps unrecognised fields in an extension buffer,
 * and reports changed values through OnPropertyChanged, inherited from BRADATOProtoBuf. Optional
 * scalars sit in nullable backing fields where non-null means present. protobuf-net calls the
 * matching ShouldSerializeX method to decide whether to write a field, and ResetX clears presence.
 * Five Persistable classes nest an Extensions helper that reads or appends the component as
 * extension fields 21014 to 21018 of a PersistenceMaster.PersistableData message.
 */
namespace EA.Draneto.Persistence
{
	using global::System.Collections.Generic;
	using SolneNia.Shared;

	/// <summary>
	/// Holds an objective's key, a count and a list of 64-bit ids. The wire layout depends only on
	/// field numbers 1 to 3, so renumbering makes previously stored data unreadable.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class EventData_Objective_Data : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Buffer for fields this contract does not declare. protobuf-net keeps them here on read
		/// and writes them back, so unknown data survives a load and save round trip.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;

		/// <summary>
		/// The nullable type is what records presence: null means the field was never set or was
		/// reset, and then nothing is written for field 1.
		/// </summary>
		private ulong? __pbn__enum;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong @enum
		{
			// The getter returns 0 both when the field is unset and when 0 was stored. Callers
			// that need to tell these apart must use ShouldSerializeenum.
			get { return __pbn__enum ?? default(ulong); }
			// The setter compares the backing field, so assigning 0 to an unset field stores it:
			// ShouldSerializeenum turns true and 0 is written.
			set { var oldValue = __pbn__enum; if (oldValue == value) return; __pbn__enum = value; OnPropertyChanged("enum"); }
		}
		/// <summary>
		/// protobuf-net looks for a method named ShouldSerialize plus the property name and skips
		/// the field when it returns false.
		/// </summary>
		public bool ShouldSerializeenum() => __pbn__enum != null;
		/// <summary>
		/// Clears presence by writing the field directly, so unlike the setter it raises no
		/// OnPropertyChanged.
		/// </summary>
		public void Resetenum() => __pbn__enum = null;

		private uint? __pbn__amount;
		[global::ProtoBuf.ProtoMember(2)]
		public uint amount
		{
			get { return __pbn__amount ?? default(uint); }
			set { var oldValue = __pbn__amount; if (oldValue == value) return; __pbn__amount = value; OnPropertyChanged("amount"); }
		}
		public bool ShouldSerializeamount() => __pbn__amount != null;
		public void Resetamount() => __pbn__amount = null;

		private ulong[] __pbn__ids;
		/// <summary>
		/// FixedSize writes each ulong as a full 8-byte fixed64 instead of a varint. Three ids
		/// therefore take 24 bytes of payload whatever their values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] ids
		{
			get { return __pbn__ids; }
			// Object.Equals on arrays compares references. Assigning a new array with the same
			// contents still counts as a change and notifies, while editing elements of the
			// current array in place raises nothing.
			set { var oldValue = ids; if (global::System.Object.Equals(oldValue, value)) return; __pbn__ids = value; OnPropertyChanged("ids"); }
		}

		/// <summary>
		/// Hands protobuf-net the extension buffer. With createIfMissing false it can return null
		/// when no unknown fields were read, and with true it allocates the buffer in the field.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Pairs a 32-bit key with a signed 64-bit amount. Both fields use the same presence pattern as
	/// the objective data.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class EventData_EnumToAmount : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private uint? __pbn__enum;
		[global::ProtoBuf.ProtoMember(1)]
		public uint @enum
		{
			get { return __pbn__enum ?? default(uint); }
			set { var oldValue = __pbn__enum; if (oldValue == value) return; __pbn__enum = value; OnPropertyChanged("enum"); }
		}
		public bool ShouldSerializeenum() => __pbn__enum != null;
		public void Resetenum() => __pbn__enum = null;

		private long? __pbn__amount;
		/// <summary>
		/// A plain signed long goes out as a standard int64 varint. A small positive value takes
		/// one byte, but any negative amount, such as -1, is sign-extended and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public long amount
		{
			get { return __pbn__amount ?? default(long); }
			set { var oldValue = __pbn__amount; if (oldValue == value) return; __pbn__amount = value; OnPropertyChanged("amount"); }
		}
		public bool ShouldSerializeamount() => __pbn__amount != null;
		public void Resetamount() => __pbn__amount = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Holds one optional count under field 1. When it is unset nothing is written and reads return
	/// 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class EventData_TimeInClubGathering : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private uint? __pbn__sim_minutes;
		[global::ProtoBuf.ProtoMember(1)]
		public uint sim_minutes
		{
			get { return __pbn__sim_minutes ?? default(uint); }
			set { var oldValue = __pbn__sim_minutes; if (oldValue == value) return; __pbn__sim_minutes = value; OnPropertyChanged("sim_minutes"); }
		}
		public bool ShouldSerializesim_minutes() => __pbn__sim_minutes != null;
		public void Resetsim_minutes() => __pbn__sim_minutes = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Holds one optional count under field 1, with the same presence rules as the other event
	/// messages.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class EventData_EncouragedInteractions : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private uint? __pbn__interactions_started;
		[global::ProtoBuf.ProtoMember(1)]
		public uint interactions_started
		{
			get { return __pbn__interactions_started ?? default(uint); }
			set { var oldValue = __pbn__interactions_started; if (oldValue == value) return; __pbn__interactions_started = value; OnPropertyChanged("interactions_started"); }
		}
		public bool ShouldSerializeinteractions_started() => __pbn__interactions_started != null;
		public void Resetinteractions_started() => __pbn__interactions_started = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	#region Common Data

	/// <summary>
	/// Unlike the event messages, both fields are IsRequired with non-nullable backing fields and
	/// no ShouldSerialize method, so both are written on every save, including when they are 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class MoodData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private ulong __pbn__mood;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong mood
		{
			get { return __pbn__mood; }
			// The comparison goes through the property getter rather than a nullable field, so
			// assigning 0 to a fresh instance is a no-op and raises no change.
			set { var oldValue = mood; if (oldValue == value) return; __pbn__mood = value; OnPropertyChanged("mood"); }
		}

		private ulong __pbn__last_time_in_mood;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong last_time_in_mood
		{
			get { return __pbn__last_time_in_mood; }
			set { var oldValue = last_time_in_mood; if (oldValue == value) return; __pbn__last_time_in_mood = value; OnPropertyChanged("last_time_in_mood"); }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Stores an optional name and description. The DefaultValue attributes mirror the getters,
	/// which return "" for an unset string.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableNameComponent : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private string __pbn__name;
		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return __pbn__name ?? ""; }
			// This setter compares the raw field. Assigning "" to an unset name stores "", marks it
			// present and writes an empty string. Assigning null clears presence and raises a
			// change.
			set { var oldValue = __pbn__name; if (global::System.String.Equals(oldValue, value, global::System.StringComparison.Ordinal)) return; __pbn__name = value; OnPropertyChanged("name"); }
		}
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		private string __pbn__description;
		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description
		{
			get { return __pbn__description ?? ""; }
			// Follows the same rules as name: "" counts as a present value that gets written,
			// while null clears presence.
			set { var oldValue = __pbn__description; if (global::System.String.Equals(oldValue, value, global::System.StringComparison.Ordinal)) return; __pbn__description = value; OnPropertyChanged("description"); }
		}
		public bool ShouldSerializedescription() => __pbn__description != null;
		public void Resetdescription() => __pbn__description = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Attaches this component to a PersistableData message under extension field 21014. Get
		/// and Set must use the same number, or a stored component is not found again.
		/// </summary>
		public static class Extensions
		{
			public static PersistableNameComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				// A null message yields null instead of reaching protobuf-net.
				if (obj == null) return null;
				return global::ProtoBuf.Extensible.GetValue<PersistableNameComponent>(obj, 21014);
			}
			/// <summary>
			/// AppendValue adds another occurrence of field 21014 and does not remove earlier ones.
			/// There is no null check here, unlike the getter.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableNameComponent value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21014, value);
		}
	}

	#endregion

	/// <summary>
	/// Stores one sim id with its name data, plus array and list forms of both. Ids use fixed64
	/// encoding on fields 1, 3 and 5.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableStoredSimInfoComponent : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private ulong? __pbn__sim_id;
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id
		{
			get { return __pbn__sim_id ?? default(ulong); }
			set { var oldValue = __pbn__sim_id; if (oldValue == value) return; __pbn__sim_id = value; OnPropertyChanged("sim_id"); }
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		private SimInfoNameData __pbn__sim_info_name_data;
		/// <summary>
		/// A nested message with no ShouldSerialize method. Presence follows the reference: a null
		/// value is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public SimInfoNameData sim_info_name_data
		{
			get { return __pbn__sim_info_name_data; }
			set { var oldValue = sim_info_name_data; if (global::System.Object.Equals(oldValue, value)) return; __pbn__sim_info_name_data = value; OnPropertyChanged("sim_info_name_data"); }
		}

		/// <summary>
		/// The list is get-only and created with the instance, so it is never null. Deserialisation
		/// adds items to it, and callers fill it with Add rather than assignment.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public global::System.Collections.Generic.List<SimInfoNameData> sim_info_name_data_set { get; } = new List<SimInfoNameData>();

		private ulong[] __pbn__sim_id_set;
		/// <summary>
		/// Field 3 is declared after field 4. Only the numbers matter, so moving declarations is
		/// harmless but changing numbers is not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] sim_id_set
		{
			get { return __pbn__sim_id_set; }
			set { var oldValue = sim_id_set; if (global::System.Object.Equals(oldValue, value)) return; __pbn__sim_id_set = value; OnPropertyChanged("sim_id_set"); }
		}

		private ulong[] __pbn__sim_id_list;
		[global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] sim_id_list
		{
			get { return __pbn__sim_id_list; }
			set { var oldValue = sim_id_list; if (global::System.Object.Equals(oldValue, value)) return; __pbn__sim_id_list = value; OnPropertyChanged("sim_id_list"); }
		}

		[global::ProtoBuf.ProtoMember(6)]
		public global::System.Collections.Generic.List<SimInfoNameData> sim_info_name_data_list { get; } = new List<SimInfoNameData>();

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		public static class Extensions
		{
			public static PersistableStoredSimInfoComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null) return null;
				return global::ProtoBuf.Extensible.GetValue<PersistableStoredSimInfoComponent>(obj, 21015);
			}
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStoredSimInfoComponent value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21015, value);
		}
	}

	/// <summary>
	/// Holds pregnancy state: two seeds of different types, parent ids in fixed64 form, a
	/// last-modified value and an origin value. It attaches as extension field 21016.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistablePregnancyTracker : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private float? __pbn__deprecated_seed;
		[global::ProtoBuf.ProtoMember(1)]
		public float deprecated_seed
		{
			get { return __pbn__deprecated_seed ?? default(float); }
			// Float equality is used here, so NaN never equals the stored NaN and assigning NaN
			// again raises a change each time. -0 equals 0, so switching between them is ignored.
			set { var oldValue = __pbn__deprecated_seed; if (oldValue == value) return; __pbn__deprecated_seed = value; OnPropertyChanged("deprecated_seed"); }
		}
		public bool ShouldSerializedeprecated_seed() => __pbn__deprecated_seed != null;
		public void Resetdeprecated_seed() => __pbn__deprecated_seed = null;

		private ulong[] __pbn__parent_ids;
		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] parent_ids
		{
			get { return __pbn__parent_ids; }
			set { var oldValue = parent_ids; if (global::System.Object.Equals(oldValue, value)) return; __pbn__parent_ids = value; OnPropertyChanged("parent_ids"); }
		}

		private ulong? __pbn__last_modified;
		[global::ProtoBuf.ProtoMember(3)]
		public ulong last_modified
		{
			get { return __pbn__last_modified ?? default(ulong); }
			set { var oldValue = __pbn__last_modified; if (oldValue == value) return; __pbn__last_modified = value; OnPropertyChanged("last_modified"); }
		}
		public bool ShouldSerializelast_modified() => __pbn__last_modified != null;
		public void Resetlast_modified() => __pbn__last_modified = null;

		private uint? __pbn__seed;
		/// <summary>
		/// Field 4 is a separate uint alongside the float in field 1. The two are stored and
		/// reported independently, and setting one does not touch the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public uint seed
		{
			get { return __pbn__seed ?? default(uint); }
			set { var oldValue = __pbn__seed; if (oldValue == value) return; __pbn__seed = value; OnPropertyChanged("seed"); }
		}
		public bool ShouldSerializeseed() => __pbn__seed != null;
		public void Resetseed() => __pbn__seed = null;

		private uint? __pbn__origin;
		[global::ProtoBuf.ProtoMember(5)]
		public uint origin
		{
			get { return __pbn__origin ?? default(uint); }
			set { var oldValue = __pbn__origin; if (oldValue == value) return; __pbn__origin = value; OnPropertyChanged("origin"); }
		}
		public bool ShouldSerializeorigin() => __pbn__origin != null;
		public void Resetorigin() => __pbn__origin = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		public static class Extensions
		{
			public static PersistablePregnancyTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null) return null;
				// Reads extension field 21016. A different number than the other components, so
				// each component type keeps its own slot on the same PersistableData.
				return global::ProtoBuf.Extensible.GetValue<PersistablePregnancyTracker>(obj, 21016);
			}
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistablePregnancyTracker value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21016, value);
		}
	}

	/// <summary>
	/// Stores a set of 64-bit values under field 1 and attaches as extension field 21017.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableSimPermissions : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private ulong[] __pbn__enabled_permissions;
		/// <summary>
		/// Without a DataFormat option these ulongs go out as varints, so small values take fewer
		/// than eight bytes each, unlike the fixed64 id arrays elsewhere.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong[] enabled_permissions
		{
			get { return __pbn__enabled_permissions; }
			set { var oldValue = enabled_permissions; if (global::System.Object.Equals(oldValue, value)) return; __pbn__enabled_permissions = value; OnPropertyChanged("enabled_permissions"); }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		public static class Extensions
		{
			public static PersistableSimPermissions Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null) return null;
				return global::ProtoBuf.Extensible.GetValue<PersistableSimPermissions>(obj, 21017);
			}
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableSimPermissions value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21017, value);
		}
	}

	/// <summary>
	/// Stores trait ids as varint ulongs plus a repeated list of GameplayObjectPreference messages,
	/// and attaches as extension field 21018.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableTraitTracker : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private ulong[] __pbn__trait_ids;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong[] trait_ids
		{
			get { return __pbn__trait_ids; }
			set { var oldValue = trait_ids; if (global::System.Object.Equals(oldValue, value)) return; __pbn__trait_ids = value; OnPropertyChanged("trait_ids"); }
		}

		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<GameplayObjectPreference> gameplay_object_preference_map { get; } = new List<GameplayObjectPreference>();

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		public static class Extensions
		{
			public static PersistableTraitTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null) return null;
				return global::ProtoBuf.Extensible.GetValue<PersistableTraitTracker>(obj, 21018);
			}
			/// <summary>
			/// Appends under 21018. Repeated calls leave several occurrences in the message's
			/// extension data rather than replacing the first.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableTraitTracker value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21018, value);
		}
	}
}
