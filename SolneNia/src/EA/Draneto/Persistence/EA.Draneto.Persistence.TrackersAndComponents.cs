/*
 * Protobuf-net message classes that save sim career data, genealogy, object relationships, object
 * age, gardening, unlocks and spawner state. Each class gets change notification from
 * BRADATOProtoBuf through OnPropertyChanged and implements IExtensible, so fields read from input
 * that no property maps are kept and written back out. Optional scalars sit in nullable backing
 * fields that record whether a value is present; getters return 0, false or "" when it is absent,
 * and the ShouldSerialize and Reset methods let protobuf-net write only present fields. Five
 * classes have an Extensions helper that reads or appends them as numbered extension fields on
 * PersistenceMaster.PersistableData, and the smaller classes are nested in them as list elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Persistence;

/// <summary>
/// Career record for one sim: repeated careers, career history and gig history, plus optional
/// retirement ids, a custom name and description, and the last gig key. Wire identity comes from
/// the ProtoMember tag numbers, not source order, so the lists declared at the bottom are fields 1,
/// 2 and 6.
/// </summary>
[ProtoContract]
public class PersistableSimCareers : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Store for fields that no property maps, created on demand; it is what lets unknown data
	/// survive a read followed by a write.
	/// </summary>
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Null means field 3 was never set or read, which is different from an explicit 0.
	/// </summary>
	private ulong? __pbn__retirement_career_uid;

	private string __pbn__custom_career_name;

	private string __pbn__custom_career_description;

	/// <summary>
	/// Plain reference with no presence flag: null means absent, and protobuf-net does not write a
	/// null member.
	/// </summary>
	private GigHistoryKey lastGigHistory;

	private ulong? __pbn__retirement_career_track_uid;

	/// <summary>
	/// Extensible.GetExtensionObject assigns the store through the ref when createIfMissing is true
	/// and none exists yet; with false it may return null.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(3)]
	public ulong retirement_career_uid
	{
		// A caller cannot tell "absent" from "0" through this getter;
		// ShouldSerializeretirement_career_uid is the only way to see presence.
		get
		{
			ulong? num = __pbn__retirement_career_uid;
			return num ?? 0;
		}
		set
		{
			PersistableSimCareers persistableSimCareers = this;
			ulong? num = __pbn__retirement_career_uid;
			ulong num2 = value;
			// The check compares the nullable field itself, so assigning 0 while the field is unset
			// stores it, raises a notification, and 0 is written.
			if (num != num2)
			{
				__pbn__retirement_career_uid = value;
				persistableSimCareers.OnPropertyChanged("retirement_career_uid");
			}
		}
	}

	/// <summary>
	/// protobuf-net calls this to decide whether to write field 3. It returns true after any
	/// assignment or after a read that contained the field, even if the stored value is 0.
	/// </summary>
	public bool ShouldSerializeretirement_career_uid()
	{
		return __pbn__retirement_career_uid.HasValue;
	}

	/// <summary>
	/// Clears presence so field 3 is left out of the next write and the getter reads 0 again;
	/// unlike the setter, this raises no OnPropertyChanged.
	/// </summary>
	public void Resetretirement_career_uid()
	{
		__pbn__retirement_career_uid = null;
	}

	[ProtoMember(4)]
	[DefaultValue("")]
	public string custom_career_name
	{
		get
		{
			// Absent reads as "", which matches the DefaultValue attribute above.
			return __pbn__custom_career_name ?? "";
		}
		set
		{
			PersistableSimCareers persistableSimCareers = this;
			// Assigning "" to an unset name stores it, because null and "" compare unequal here.
			// The name is then written as an empty string.
			if (!string.Equals(__pbn__custom_career_name, value, StringComparison.Ordinal))
			{
				__pbn__custom_career_name = value;
				persistableSimCareers.OnPropertyChanged("custom_career_name");
			}
		}
	}

	/// <summary>
	/// True for any non-null value, so a stored "" is still written.
	/// </summary>
	public bool ShouldSerializecustom_career_name()
	{
		return __pbn__custom_career_name != null;
	}

	public void Resetcustom_career_name()
	{
		__pbn__custom_career_name = null;
	}

	[ProtoMember(5)]
	[DefaultValue("")]
	public string custom_career_description
	{
		get
		{
			return __pbn__custom_career_description ?? "";
		}
		set
		{
			PersistableSimCareers persistableSimCareers = this;
			// Same rule as custom_career_name: with the field unset, assigning "" stores "",
			// raises a notification and makes ShouldSerializecustom_career_description return
			// true.
			if (!string.Equals(__pbn__custom_career_description, value, StringComparison.Ordinal))
			{
				__pbn__custom_career_description = value;
				persistableSimCareers.OnPropertyChanged("custom_career_description");
			}
		}
	}

	public bool ShouldSerializecustom_career_description()
	{
		return __pbn__custom_career_description != null;
	}

	public void Resetcustom_career_description()
	{
		__pbn__custom_career_description = null;
	}

	/// <summary>
	/// No ShouldSerialize pair here; field 7 is written whenever the value is non-null.
	/// </summary>
	[ProtoMember(7)]
	public GigHistoryKey last_gig_history
	{
		get
		{
			return lastGigHistory;
		}
		set
		{
			PersistableSimCareers persistableSimCareers = this;
			// object.Equals treats two nulls as equal, so assigning null while already null raises
			// nothing; otherwise it uses GigHistoryKey's own Equals.
			if (!object.Equals(lastGigHistory, value))
			{
				lastGigHistory = value;
				persistableSimCareers.OnPropertyChanged("last_gig_history");
			}
		}
	}

	/// <summary>
	/// Field 8 uses the same presence scheme as field 3: absent reads as 0, and assigning 0 while
	/// unset stores it and makes it written.
	/// </summary>
	[ProtoMember(8)]
	public ulong retirement_career_track_uid
	{
		get
		{
			ulong? num = __pbn__retirement_career_track_uid;
			return num ?? 0;
		}
		set
		{
			PersistableSimCareers persistableSimCareers = this;
			ulong? num = __pbn__retirement_career_track_uid;
			ulong num2 = value;
			if (num != num2)
			{
				__pbn__retirement_career_track_uid = value;
				persistableSimCareers.OnPropertyChanged("retirement_career_track_uid");
			}
		}
	}

	public bool ShouldSerializeretirement_career_track_uid()
	{
		return __pbn__retirement_career_track_uid.HasValue;
	}

	public void Resetretirement_career_track_uid()
	{
		__pbn__retirement_career_track_uid = null;
	}

	/// <summary>
	/// The lists are get-only and start empty. protobuf-net fills them by adding items, so merging
	/// into an instance that already has items appends to them. Adding or removing items raises no
	/// OnPropertyChanged.
	/// </summary>
	[ProtoMember(1)]
	public List<PersistableSimCareer> careers { get; } = new List<PersistableSimCareer>();

	[ProtoMember(2)]
	public List<CareerHistoryEntry> career_history { get; } = new List<CareerHistoryEntry>();

	[ProtoMember(6)]
	public List<GigHistoryEntry> gig_history { get; } = new List<GigHistoryEntry>();
}
/// <summary>
/// A single relation: a relationship type paired with a sim id, both marked required.
/// </summary>
[ProtoContract]
public class FamilyRelation : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private RelationshipIndex relationType;

	private ulong simId;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// IsRequired makes protobuf-net write the value even when it equals the default, so field 1 is
	/// always present on the wire.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public RelationshipIndex relation_type
	{
		get
		{
			return relationType;
		}
		set
		{
			FamilyRelation familyRelation = this;
			if (relationType != value)
			{
				relationType = value;
				familyRelation.OnPropertyChanged("relation_type");
			}
		}
	}

	/// <summary>
	/// Required like relation_type, so a sim_id of 0 is still written.
	/// </summary>
	[ProtoMember(2, IsRequired = true)]
	public ulong sim_id
	{
		get
		{
			return simId;
		}
		set
		{
			FamilyRelation familyRelation = this;
			if (simId != value)
			{
				simId = value;
				familyRelation.OnPropertyChanged("sim_id");
			}
		}
	}
}
/// <summary>
/// Genealogy data for one holder: its family relations and relationship tropes, stored as extension
/// field 21024 of PersistableData.
/// </summary>
[ProtoContract]
public class PersistableGenealogyTracker : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Typed accessors for reading and writing this tracker as an extension field of
	/// PersistenceMaster.PersistableData.
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// A null obj returns null; otherwise Extensible.GetValue reads field 21024 from obj's
		/// extension data and deserializes it as this type.
		/// </summary>
		public static PersistableGenealogyTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			return Extensible.GetValue<PersistableGenealogyTracker>(obj, 21024);
		}

		/// <summary>
		/// AppendValue adds an occurrence of field 21024 to obj's extension data; it does not clear
		/// values already written for that field.
		/// </summary>
		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableGenealogyTracker value)
		{
			Extensible.AppendValue(obj, 21024, value);
		}
	}

	private IExtension __pbn__extensionData;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Each FamilyRelation is one required type/id pair; an empty list writes nothing for field 1.
	/// </summary>
	[ProtoMember(1)]
	public List<FamilyRelation> family_relations { get; } = new List<FamilyRelation>();


	[ProtoMember(2)]
	public List<RelationshipTrope> relationship_tropes { get; } = new List<RelationshipTrope>();

}
/// <summary>
/// Relationship between an object and one sim: a required sim id and float value, with optional
/// commodity and statistics trackers.
/// </summary>
[ProtoContract]
public class ObjectRelationship : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong simId;

	private float relationshipValue;

	private PersistableCommodityTracker commodityTracker;

	private PersistableStatisticsTracker statisticsTracker;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public ulong sim_id
	{
		get
		{
			return simId;
		}
		set
		{
			ObjectRelationship objectRelationship = this;
			if (simId != value)
			{
				simId = value;
				objectRelationship.OnPropertyChanged("sim_id");
			}
		}
	}

	/// <summary>
	/// Required, so 0 is still written. Since NaN != NaN, assigning NaN always passes the check and
	/// raises a notification, even when the stored value is already NaN.
	/// </summary>
	[ProtoMember(2, IsRequired = true)]
	public float value
	{
		get
		{
			return relationshipValue;
		}
		set
		{
			ObjectRelationship objectRelationship = this;
			if (relationshipValue != value)
			{
				relationshipValue = value;
				objectRelationship.OnPropertyChanged("value");
			}
		}
	}

	/// <summary>
	/// Field 3 is left out when null; object.Equals skips a notification only when the same or an
	/// equal tracker is assigned.
	/// </summary>
	[ProtoMember(3)]
	public PersistableCommodityTracker commodity_tracker
	{
		get
		{
			return commodityTracker;
		}
		set
		{
			ObjectRelationship objectRelationship = this;
			if (!object.Equals(commodityTracker, value))
			{
				commodityTracker = value;
				objectRelationship.OnPropertyChanged("commodity_tracker");
			}
		}
	}

	/// <summary>
	/// Field 4 follows the same null and equality rules as commodity_tracker.
	/// </summary>
	[ProtoMember(4)]
	public PersistableStatisticsTracker statistics_tracker
	{
		get
		{
			return statisticsTracker;
		}
		set
		{
			ObjectRelationship objectRelationship = this;
			if (!object.Equals(statisticsTracker, value))
			{
				statisticsTracker = value;
				objectRelationship.OnPropertyChanged("statistics_tracker");
			}
		}
	}
}
/// <summary>
/// Per-object list of ObjectRelationship entries, stored as extension field 21027 of
/// PersistableData.
/// </summary>
[ProtoContract]
public class PersistableObjectRelationshipComponent : BRADATOProtoBuf, IExtensible
{
	public static class Extensions
	{
		/// <summary>
		/// Returns null for a null obj, else the value decoded from extension field 21027.
		/// </summary>
		public static PersistableObjectRelationshipComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			return Extensible.GetValue<PersistableObjectRelationshipComponent>(obj, 21027);
		}

		/// <summary>
		/// Appends field 21027 without removing earlier occurrences.
		/// </summary>
		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectRelationshipComponent value)
		{
			Extensible.AppendValue(obj, 21027, value);
		}
	}

	private IExtension __pbn__extensionData;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public List<ObjectRelationship> relationships { get; } = new List<ObjectRelationship>();

}
/// <summary>
/// Age state for an object: an optional age and an optional saved tick, stored as extension field
/// 21028 of PersistableData.
/// </summary>
[ProtoContract]
public class PersistableObjectAgeComponent : BRADATOProtoBuf, IExtensible
{
	public static class Extensions
	{
		public static PersistableObjectAgeComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			// Reads extension field 21028; a null obj returns null.
			return Extensible.GetValue<PersistableObjectAgeComponent>(obj, 21028);
		}

		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectAgeComponent value)
		{
			Extensible.AppendValue(obj, 21028, value);
		}
	}

	private IExtension __pbn__extensionData;

	private ulong? __pbn__age;

	private ulong? __pbn__saved_tick;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong age
	{
		get
		{
			// Absent reads as 0; assigning 0 while unset stores it and makes field 1 written.
			ulong? num = __pbn__age;
			return num ?? 0;
		}
		set
		{
			PersistableObjectAgeComponent persistableObjectAgeComponent = this;
			ulong? num = __pbn__age;
			ulong num2 = value;
			if (num != num2)
			{
				__pbn__age = value;
				persistableObjectAgeComponent.OnPropertyChanged("age");
			}
		}
	}

	public bool ShouldSerializeage()
	{
		return __pbn__age.HasValue;
	}

	/// <summary>
	/// Makes age absent again without raising a notification.
	/// </summary>
	public void Resetage()
	{
		__pbn__age = null;
	}

	[ProtoMember(2)]
	public ulong saved_tick
	{
		get
		{
			// Same presence rule as age: absent reads as 0 and an explicit 0 is still written.
			ulong? num = __pbn__saved_tick;
			return num ?? 0;
		}
		set
		{
			PersistableObjectAgeComponent persistableObjectAgeComponent = this;
			ulong? num = __pbn__saved_tick;
			ulong num2 = value;
			if (num != num2)
			{
				__pbn__saved_tick = value;
				persistableObjectAgeComponent.OnPropertyChanged("saved_tick");
			}
		}
	}

	public bool ShouldSerializesaved_tick()
	{
		return __pbn__saved_tick.HasValue;
	}

	/// <summary>
	/// Clears presence only; the getter then returns 0.
	/// </summary>
	public void Resetsaved_tick()
	{
		__pbn__saved_tick = null;
	}
}
/// <summary>
/// One fruit spawner entry: an optional definition id and a nested PersistenceMaster holding the
/// fruit's own saved data.
/// </summary>
[ProtoContract]
public class FruitSpawner : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__definition_id;

	private PersistenceMaster fruitSaveData;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong definition_id
	{
		get
		{
			ulong? num = __pbn__definition_id;
			// An absent id reads as 0; assigning 0 while unset stores it.
			return num ?? 0;
		}
		set
		{
			FruitSpawner fruitSpawner = this;
			ulong? num = __pbn__definition_id;
			ulong num2 = value;
			if (num != num2)
			{
				__pbn__definition_id = value;
				fruitSpawner.OnPropertyChanged("definition_id");
			}
		}
	}

	public bool ShouldSerializedefinition_id()
	{
		return __pbn__definition_id.HasValue;
	}

	public void Resetdefinition_id()
	{
		__pbn__definition_id = null;
	}

	/// <summary>
	/// A whole PersistenceMaster is nested as field 2 and is left out when null.
	/// </summary>
	[ProtoMember(2)]
	public PersistenceMaster fruit_save_data
	{
		get
		{
			return fruitSaveData;
		}
		set
		{
			FruitSpawner fruitSpawner = this;
			if (!object.Equals(fruitSaveData, value))
			{
				fruitSaveData = value;
				fruitSpawner.OnPropertyChanged("fruit_save_data");
			}
		}
	}
}
/// <summary>
/// Gardening state: a list of fruit spawners (field 1) and a crop weight array (field 2), stored as
/// extension field 21029 of PersistableData.
/// </summary>
[ProtoContract]
public class PersistableGardeningComponent : BRADATOProtoBuf, IExtensible
{
	public static class Extensions
	{
		public static PersistableGardeningComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			// Reads extension field 21029; a null obj returns null.
			return Extensible.GetValue<PersistableGardeningComponent>(obj, 21029);
		}

		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableGardeningComponent value)
		{
			Extensible.AppendValue(obj, 21029, value);
		}
	}

	private IExtension __pbn__extensionData;

	/// <summary>
	/// No presence flag: null means absent, and protobuf-net writes nothing for a null array.
	/// </summary>
	private float[] cropWeights;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(2)]
	public float[] crop_weights
	{
		get
		{
			return cropWeights;
		}
		set
		{
			PersistableGardeningComponent persistableGardeningComponent = this;
			// Arrays do not override Equals, so this compares references. A new array with the
			// same contents still raises a notification, and changing elements in place raises
			// none.
			if (!object.Equals(cropWeights, value))
			{
				cropWeights = value;
				persistableGardeningComponent.OnPropertyChanged("crop_weights");
			}
		}
	}

	/// <summary>
	/// Each spawner may carry a nested PersistenceMaster, so this list can hold whole saved
	/// records.
	/// </summary>
	[ProtoMember(1)]
	public List<FruitSpawner> fruit_spawners { get; } = new List<FruitSpawner>();

}
/// <summary>
/// One unlock entry: optional instance id and type, an optional custom name, and a "new" flag.
/// </summary>
[ProtoContract]
public class UnlockData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__unlock_instance_id;

	private ulong? __pbn__unlock_instance_type;

	private string __pbn__custom_name;

	private bool? __pbn__marked_as_new;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong unlock_instance_id
	{
		get
		{
			ulong? num = __pbn__unlock_instance_id;
			// An absent id reads as 0; assigning 0 while unset stores it.
			return num ?? 0;
		}
		set
		{
			UnlockData unlockData = this;
			ulong? num = __pbn__unlock_instance_id;
			ulong num2 = value;
			if (num != num2)
			{
				__pbn__unlock_instance_id = value;
				unlockData.OnPropertyChanged("unlock_instance_id");
			}
		}
	}

	public bool ShouldSerializeunlock_instance_id()
	{
		return __pbn__unlock_instance_id.HasValue;
	}

	public void Resetunlock_instance_id()
	{
		__pbn__unlock_instance_id = null;
	}

	[ProtoMember(2)]
	public ulong unlock_instance_type
	{
		get
		{
			ulong? num = __pbn__unlock_instance_type;
			// Same presence rule as unlock_instance_id: absent reads as 0 and an explicit 0 is
			// written.
			return num ?? 0;
		}
		set
		{
			UnlockData unlockData = this;
			ulong? num = __pbn__unlock_instance_type;
			ulong num2 = value;
			if (num != num2)
			{
				__pbn__unlock_instance_type = value;
				unlockData.OnPropertyChanged("unlock_instance_type");
			}
		}
	}

	public bool ShouldSerializeunlock_instance_type()
	{
		return __pbn__unlock_instance_type.HasValue;
	}

	public void Resetunlock_instance_type()
	{
		__pbn__unlock_instance_type = null;
	}

	[ProtoMember(3)]
	[DefaultValue("")]
	public string custom_name
	{
		get
		{
			// Absent reads as ""; assigning "" while unset stores it, and
			// ShouldSerializecustom_name then returns true.
			return __pbn__custom_name ?? "";
		}
		set
		{
			UnlockData unlockData = this;
			if (!string.Equals(__pbn__custom_name, value, StringComparison.Ordinal))
			{
				__pbn__custom_name = value;
				unlockData.OnPropertyChanged("custom_name");
			}
		}
	}

	public bool ShouldSerializecustom_name()
	{
		return __pbn__custom_name != null;
	}

	public void Resetcustom_name()
	{
		__pbn__custom_name = null;
	}

	[ProtoMember(4)]
	public bool marked_as_new
	{
		get
		{
			bool? num = __pbn__marked_as_new;
			// An absent value reads as false. As with the numeric fields, assigning false while
			// unset stores it.
			return num ?? false;
		}
		set
		{
			UnlockData unlockData = this;
			bool? num = __pbn__marked_as_new;
			bool flag = value;
			if (num != flag)
			{
				__pbn__marked_as_new = value;
				unlockData.OnPropertyChanged("marked_as_new");
			}
		}
	}

	/// <summary>
	/// True after any assignment, false included, so an explicit false is written while an unset
	/// flag is not.
	/// </summary>
	public bool ShouldSerializemarked_as_new()
	{
		return __pbn__marked_as_new.HasValue;
	}

	public void Resetmarked_as_new()
	{
		__pbn__marked_as_new = null;
	}
}
/// <summary>
/// List of UnlockData entries, stored as extension field 21030 of PersistableData.
/// </summary>
[ProtoContract]
public class PersistableUnlockTracker : BRADATOProtoBuf, IExtensible
{
	public static class Extensions
	{
		public static PersistableUnlockTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			// Reads extension field 21030; a null obj returns null.
			return Extensible.GetValue<PersistableUnlockTracker>(obj, 21030);
		}

		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableUnlockTracker value)
		{
			Extensible.AppendValue(obj, 21030, value);
		}
	}

	private IExtension __pbn__extensionData;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public List<UnlockData> unlock_data_list { get; } = new List<UnlockData>();

}
/// <summary>
/// Spawner state: ids of spawned objects, the initialized and disabled flags, a spawn index and a
/// commodity reset count, stored as extension field 21031 of PersistableData.
/// </summary>
[ProtoContract]
public class PersistableSpawnerComponent : BRADATOProtoBuf, IExtensible
{
	public static class Extensions
	{
		public static PersistableSpawnerComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			// Reads extension field 21031; a null obj returns null.
			return Extensible.GetValue<PersistableSpawnerComponent>(obj, 21031);
		}

		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableSpawnerComponent value)
		{
			Extensible.AppendValue(obj, 21031, value);
		}
	}

	private IExtension __pbn__extensionData;

	/// <summary>
	/// No presence flag: null means absent and is not written.
	/// </summary>
	private ulong[] spawnedObjIds;

	private bool? __pbn__spawner_initialized;

	private int? __pbn__spawner_data_spawn_index;

	private uint? __pbn__times_commodity_reset;

	private bool? __pbn__spawner_disabled;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong[] spawned_obj_ids
	{
		get
		{
			return spawnedObjIds;
		}
		set
		{
			PersistableSpawnerComponent persistableSpawnerComponent = this;
			// Reference comparison, as with crop_weights: replacing the array always notifies, and
			// editing it in place never does.
			if (!object.Equals(spawnedObjIds, value))
			{
				spawnedObjIds = value;
				persistableSpawnerComponent.OnPropertyChanged("spawned_obj_ids");
			}
		}
	}

	[ProtoMember(2)]
	public bool spawner_initialized
	{
		get
		{
			bool? num = __pbn__spawner_initialized;
			// An absent value reads as false; assigning false while unset stores it.
			return num ?? false;
		}
		set
		{
			PersistableSpawnerComponent persistableSpawnerComponent = this;
			bool? num = __pbn__spawner_initialized;
			bool flag = value;
			if (num != flag)
			{
				__pbn__spawner_initialized = value;
				persistableSpawnerComponent.OnPropertyChanged("spawner_initialized");
			}
		}
	}

	public bool ShouldSerializespawner_initialized()
	{
		return __pbn__spawner_initialized.HasValue;
	}

	public void Resetspawner_initialized()
	{
		__pbn__spawner_initialized = null;
	}

	[ProtoMember(3)]
	public int spawner_data_spawn_index
	{
		get
		{
			int? num = __pbn__spawner_data_spawn_index;
			// Absent reads as 0; the type allows negative indices, and assigning 0 while unset
			// stores it and makes field 3 written.
			return num ?? 0;
		}
		set
		{
			PersistableSpawnerComponent persistableSpawnerComponent = this;
			int? num = __pbn__spawner_data_spawn_index;
			int num2 = value;
			if (num != num2)
			{
				__pbn__spawner_data_spawn_index = value;
				persistableSpawnerComponent.OnPropertyChanged("spawner_data_spawn_index");
			}
		}
	}

	public bool ShouldSerializespawner_data_spawn_index()
	{
		return __pbn__spawner_data_spawn_index.HasValue;
	}

	public void Resetspawner_data_spawn_index()
	{
		__pbn__spawner_data_spawn_index = null;
	}

	[ProtoMember(4)]
	public uint times_commodity_reset
	{
		get
		{
			uint? num = __pbn__times_commodity_reset;
			// An absent value reads as 0; assigning 0 while unset stores it.
			return num ?? 0;
		}
		set
		{
			PersistableSpawnerComponent persistableSpawnerComponent = this;
			uint? num = __pbn__times_commodity_reset;
			uint num2 = value;
			if (num != num2)
			{
				__pbn__times_commodity_reset = value;
				persistableSpawnerComponent.OnPropertyChanged("times_commodity_reset");
			}
		}
	}

	public bool ShouldSerializetimes_commodity_reset()
	{
		return __pbn__times_commodity_reset.HasValue;
	}

	/// <summary>
	/// Clears presence only, without a notification, so the count reads 0 and is not written.
	/// </summary>
	public void Resettimes_commodity_reset()
	{
		__pbn__times_commodity_reset = null;
	}

	[ProtoMember(5)]
	public bool spawner_disabled
	{
		get
		{
			bool? num = __pbn__spawner_disabled;
			// An absent value reads as false; assigning false while unset stores it.
			return num ?? false;
		}
		set
		{
			PersistableSpawnerComponent persistableSpawnerComponent = this;
			bool? num = __pbn__spawner_disabled;
			bool flag = value;
			if (num != flag)
			{
				__pbn__spawner_disabled = value;
				persistableSpawnerComponent.OnPropertyChanged("spawner_disabled");
			}
		}
	}

	public bool ShouldSerializespawner_disabled()
	{
		return __pbn__spawner_disabled.HasValue;
	}

	/// <summary>
	/// After this, spawner_disabled reads false and field 5 is not written; no notification is
	/// raised.
	/// </summary>
	public void Resetspawner_disabled()
	{
		__pbn__spawner_disabled = null;
	}
}
