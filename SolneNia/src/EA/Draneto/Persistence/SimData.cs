/*
 * Holds one persisted record as a protobuf-net message, with each property mapped to a numbered
 * protobuf field. Most scalar properties keep a nullable backing field, so a value that was never
 * set can be told apart from one set to its default. When writing, protobuf-net reads the
 * ProtoMember attributes and calls the matching ShouldSerialize methods, skipping any field whose
 * backing value is null, and the Reset methods return a field to that absent state. Every setter
 * returns early on an unchanged value; otherwise it stores the value and calls the base class's
 * OnPropertyChanged with the property name. Fields the contract does not declare are kept as
 * extension data, and ToString builds a display name from the name fields or their string-table
 * keys.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// ProtoContract lets protobuf-net build the serializer from the member attributes. Each
    /// value's identity on the wire comes from its ProtoMember field number, not from where the
    /// property is declared. Renumbering a member makes data written under the old number read into
    /// a different member or into extension data.
    /// </summary>
    [ProtoContract]
    public class SimData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds wire fields whose numbers this class does not declare. protobuf-net fills it while
        /// reading and writes it back while writing, so those fields survive a read, change and
        /// write cycle. It stays null until the library asks for it with createIfMissing set to
        /// true.
        /// </summary>
        private IExtension? __pbn__extensionData;

        /// <summary>
        /// Implemented explicitly, so the method is reachable only through an IExtensible
        /// reference. The library helper creates the store on demand when createIfMissing is true
        /// and can hand back null when it is false.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unlike the other scalars, this backing field is not nullable and has no ShouldSerialize
        /// or Reset pair. On a fresh object it reads as 0, and it takes part in every write.
        /// </summary>
        private ulong __pbn__sim_id;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it is 0. FixedSize encodes it as
        /// fixed64, always eight bytes, instead of a varint. Changing the DataFormat changes the
        /// wire type, so data written before the change would no longer match what the reader
        /// expects.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id;
            // The backing field cannot be null, so setting 0 on a fresh object returns early and
            // raises no notice. The optional fields below behave differently in that case.
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(nameof(sim_id)); }
        }

        /// <summary>
        /// Null means never set or reset. The getter maps null to 0, so a reader can tell absent
        /// from a stored 0 only through ShouldSerializezone_id.
        /// </summary>
        private ulong? __pbn__zone_id;
        /// <summary>
        /// Written as fixed64 like sim_id: eight bytes whatever the value. The integer fields below
        /// that name no DataFormat use varints, whose length grows with the value.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            // This compares the backing field, not the getter. Setting 0 while the field is absent
            // stores it, so it is written explicitly. The same holds for every numeric, bool and
            // enum property below.
            set { if (__pbn__zone_id == value) return; __pbn__zone_id = value; OnPropertyChanged(nameof(zone_id)); }
        }
        /// <summary>
        /// protobuf-net finds this method by its ShouldSerialize-plus-property-name pattern and
        /// writes field 2 only when it returns true. A zone_id of 0 that was set explicitly is
        /// therefore written, while an absent one is not.
        /// </summary>
        public bool ShouldSerializezone_id() => __pbn__zone_id.HasValue;
        /// <summary>
        /// Clears the field without calling OnPropertyChanged, even though the getter may change
        /// from a stored value to 0, so listeners are not told. Every Reset method in this class
        /// works the same way.
        /// </summary>
        public void Resetzone_id() => __pbn__zone_id = null;

        private uint? __pbn__world_id;
        /// <summary>
        /// No DataFormat is given, so this uint goes out as a varint. A value of 5 takes one byte
        /// and 300 takes two.
        /// </summary>
        [ProtoMember(3)]
        public uint world_id
        {
            get => __pbn__world_id.GetValueOrDefault();
            set { if (__pbn__world_id == value) return; __pbn__world_id = value; OnPropertyChanged(nameof(world_id)); }
        }
        public bool ShouldSerializeworld_id() => __pbn__world_id.HasValue;
        public void Resetworld_id() => __pbn__world_id = null;

        private string? __pbn__zone_name;
        /// <summary>
        /// The field number is 25 although the property sits between fields 3 and 4. Moving the
        /// declaration does not change the field's identity on the wire.
        /// </summary>
        [ProtoMember(25)]
        [DefaultValue("")]
        public string zone_name
        {
            // Returns "" when the name is absent, matching the declared DefaultValue. Callers
            // never see null from this getter.
            get => __pbn__zone_name ?? "";
            // This compares the backing field. Assigning "" to an absent name stores "" and marks
            // it present, so it is written. Assigning null to a stored name makes it absent again,
            // and the notice is still raised.
            set { if (string.Equals(__pbn__zone_name, value, StringComparison.Ordinal)) return; __pbn__zone_name = value; OnPropertyChanged(nameof(zone_name)); }
        }
        /// <summary>
        /// Checks only for null. A stored empty string counts as present and is written as a
        /// zero-length field.
        /// </summary>
        public bool ShouldSerializezone_name() => __pbn__zone_name != null;
        public void Resetzone_name() => __pbn__zone_name = null;

        private ulong? __pbn__household_id;
        /// <summary>
        /// fixed64 like sim_id. With the one-byte tag for field 4, a set household_id costs nine
        /// bytes, even for a value of 1.
        /// </summary>
        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get => __pbn__household_id.GetValueOrDefault();
            set { if (__pbn__household_id == value) return; __pbn__household_id = value; OnPropertyChanged(nameof(household_id)); }
        }
        public bool ShouldSerializehousehold_id() => __pbn__household_id.HasValue;
        public void Resethousehold_id() => __pbn__household_id = null;

        private string? __pbn__first_name;
        [ProtoMember(5)]
        [DefaultValue("")]
        public string first_name
        {
            // Never returns null, which ToString relies on. A stored whitespace-only name is kept
            // as is here, but ToString treats it as blank.
            get => __pbn__first_name ?? "";
            // The comparison is ordinal. "ann" and "Ann" differ, so changing only the case stores
            // the new value and raises a notice.
            set { if (string.Equals(__pbn__first_name, value, StringComparison.Ordinal)) return; __pbn__first_name = value; OnPropertyChanged(nameof(first_name)); }
        }
        public bool ShouldSerializefirst_name() => __pbn__first_name != null;
        public void Resetfirst_name() => __pbn__first_name = null;

        private string? __pbn__last_name;
        [ProtoMember(6)]
        [DefaultValue("")]
        public string last_name
        {
            get => __pbn__last_name ?? "";
            // Follows the same ordinal, presence-tracking rules as first_name and is the second
            // part of the name ToString builds.
            set { if (string.Equals(__pbn__last_name, value, StringComparison.Ordinal)) return; __pbn__last_name = value; OnPropertyChanged(nameof(last_name)); }
        }
        public bool ShouldSerializelast_name() => __pbn__last_name != null;
        public void Resetlast_name() => __pbn__last_name = null;

        private uint? __pbn__gender;
        [ProtoMember(7)]
        public uint gender
        {
            get => __pbn__gender.GetValueOrDefault();
            set { if (__pbn__gender == value) return; __pbn__gender = value; OnPropertyChanged(nameof(gender)); }
        }
        public bool ShouldSerializegender() => __pbn__gender.HasValue;
        public void Resetgender() => __pbn__gender = null;

        private uint? __pbn__age;
        [ProtoMember(8)]
        public uint age
        {
            // Stored as a varint uint. Nothing here limits its range, so any value from 0 to
            // 4,294,967,295 is accepted and written.
            get => __pbn__age.GetValueOrDefault();
            set { if (__pbn__age == value) return; __pbn__age = value; OnPropertyChanged(nameof(age)); }
        }
        public bool ShouldSerializeage() => __pbn__age.HasValue;
        public void Resetage() => __pbn__age = null;

        private float? __pbn__voice_pitch;
        [ProtoMember(9)]
        public float voice_pitch
        {
            // Absent reads as 0f. A float field is written as a fixed four-byte value, so its size
            // does not depend on the number stored.
            get => __pbn__voice_pitch.GetValueOrDefault();
            // Float comparison follows IEEE rules. Assigning NaN always passes the guard and raises
            // a notice each time. Assigning -0f over a stored 0f returns early, because -0f == 0f.
            set { if (__pbn__voice_pitch == value) return; __pbn__voice_pitch = value; OnPropertyChanged(nameof(voice_pitch)); }
        }
        public bool ShouldSerializevoice_pitch() => __pbn__voice_pitch.HasValue;
        public void Resetvoice_pitch() => __pbn__voice_pitch = null;

        private ulong? __pbn__skin_tone;
        /// <summary>
        /// This ulong names no FixedSize, so it is a varint. Small values take one or two bytes,
        /// while a value with the top bit set takes ten.
        /// </summary>
        [ProtoMember(10)]
        public ulong skin_tone
        {
            get => __pbn__skin_tone.GetValueOrDefault();
            set { if (__pbn__skin_tone == value) return; __pbn__skin_tone = value; OnPropertyChanged(nameof(skin_tone)); }
        }
        public bool ShouldSerializeskin_tone() => __pbn__skin_tone.HasValue;
        public void Resetskin_tone() => __pbn__skin_tone = null;

        private uint? __pbn__voice_actor;
        [ProtoMember(11)]
        public uint voice_actor
        {
            get => __pbn__voice_actor.GetValueOrDefault();
            set { if (__pbn__voice_actor == value) return; __pbn__voice_actor = value; OnPropertyChanged(nameof(voice_actor)); }
        }
        public bool ShouldSerializevoice_actor() => __pbn__voice_actor.HasValue;
        public void Resetvoice_actor() => __pbn__voice_actor = null;

        private string? __pbn__physique;
        [ProtoMember(12)]
        [DefaultValue("")]
        public string physique
        {
            // Free text stored under field 12. Like the other string properties, absent and ""
            // read the same, but only a stored "" is written.
            get => __pbn__physique ?? "";
            set { if (string.Equals(__pbn__physique, value, StringComparison.Ordinal)) return; __pbn__physique = value; OnPropertyChanged(nameof(physique)); }
        }
        public bool ShouldSerializephysique() => __pbn__physique != null;
        public void Resetphysique() => __pbn__physique = null;

        private float? __pbn__age_progress;
        [ProtoMember(13)]
        public float age_progress
        {
            get => __pbn__age_progress.GetValueOrDefault();
            set { if (__pbn__age_progress == value) return; __pbn__age_progress = value; OnPropertyChanged(nameof(age_progress)); }
        }
        public bool ShouldSerializeage_progress() => __pbn__age_progress.HasValue;
        public void Resetage_progress() => __pbn__age_progress = null;

        private ulong? __pbn__significant_other;
        /// <summary>
        /// fixed64 like sim_id. Presence, reset and notice rules match zone_id.
        /// </summary>
        [ProtoMember(15, DataFormat = DataFormat.FixedSize)]
        public ulong significant_other
        {
            get => __pbn__significant_other.GetValueOrDefault();
            set { if (__pbn__significant_other == value) return; __pbn__significant_other = value; OnPropertyChanged(nameof(significant_other)); }
        }
        public bool ShouldSerializesignificant_other() => __pbn__significant_other.HasValue;
        public void Resetsignificant_other() => __pbn__significant_other = null;

        private byte[]? __pbn__deprecated_attributes;
        [ProtoMember(17)]
        public byte[]? deprecated_attributes
        {
            get => __pbn__deprecated_attributes;
            // Compares through the getter, which returns this same field. object.Equals on arrays
            // checks reference identity, so assigning a new array with identical bytes still
            // stores it and raises a notice, and editing bytes inside the stored array raises
            // none.
            set { if (Equals(deprecated_attributes, value)) return; __pbn__deprecated_attributes = value; OnPropertyChanged(nameof(deprecated_attributes)); }
        }
        /// <summary>
        /// A stored empty array counts as present. Only null makes ShouldSerialize return false.
        /// </summary>
        public bool ShouldSerializedeprecated_attributes() => __pbn__deprecated_attributes != null;
        public void Resetdeprecated_attributes() => __pbn__deprecated_attributes = null;

        private byte[]? __pbn__facial_attr;
        [ProtoMember(18)]
        public byte[]? facial_attr
        {
            get => __pbn__facial_attr;
            // The setter stores the given array reference, so the caller and this object share the
            // same bytes afterwards. Later edits to them are seen here without any notice.
            set { if (Equals(facial_attr, value)) return; __pbn__facial_attr = value; OnPropertyChanged(nameof(facial_attr)); }
        }
        public bool ShouldSerializefacial_attr() => __pbn__facial_attr != null;
        public void Resetfacial_attr() => __pbn__facial_attr = null;

        private ulong? __pbn__created;
        [ProtoMember(19)]
        public ulong created
        {
            // Absent reads as 0. As a varint ulong, its encoded size grows with the value.
            get => __pbn__created.GetValueOrDefault();
            set { if (__pbn__created == value) return; __pbn__created = value; OnPropertyChanged(nameof(created)); }
        }
        public bool ShouldSerializecreated() => __pbn__created.HasValue;
        public void Resetcreated() => __pbn__created = null;

        private ObjectList? __pbn__inventory;
        /// <summary>
        /// Message-typed fields have no ShouldSerialize or Reset pair: null means absent, and
        /// protobuf-net writes nothing for a null member. A non-null but empty ObjectList is still
        /// written, as a zero-length sub-message.
        /// </summary>
        [ProtoMember(20)]
        public ObjectList? inventory
        {
            get => __pbn__inventory;
            // object.Equals returns true for the same reference or two nulls and false when only
            // one side is null. Otherwise it calls the ObjectList's own Equals, so whether a
            // distinct but equal instance raises a notice depends on that type. Clearing is done
            // by assigning null, which does raise a notice.
            set { if (Equals(__pbn__inventory, value)) return; __pbn__inventory = value; OnPropertyChanged(nameof(inventory)); }
        }

        private OutfitList? __pbn__outfits;
        [ProtoMember(21)]
        public OutfitList? outfits
        {
            get => __pbn__outfits;
            // Same rules as inventory. The stored reference is shared with the caller, so changes
            // made inside the list raise no notice here.
            set { if (Equals(__pbn__outfits, value)) return; __pbn__outfits = value; OnPropertyChanged(nameof(outfits)); }
        }

        private string? __pbn__household_name;
        [ProtoMember(22)]
        [DefaultValue("")]
        public string household_name
        {
            get => __pbn__household_name ?? "";
            // Uses ordinal comparison. Assigning null to a stored name makes it absent again and
            // raises a notice.
            set { if (string.Equals(__pbn__household_name, value, StringComparison.Ordinal)) return; __pbn__household_name = value; OnPropertyChanged(nameof(household_name)); }
        }
        public bool ShouldSerializehousehold_name() => __pbn__household_name != null;
        public void Resethousehold_name() => __pbn__household_name = null;

        private ulong? __pbn__nucleus_id;
        /// <summary>
        /// fixed64, eight bytes on the wire whenever the field is present.
        /// </summary>
        [ProtoMember(23, DataFormat = DataFormat.FixedSize)]
        public ulong nucleus_id
        {
            get => __pbn__nucleus_id.GetValueOrDefault();
            set { if (__pbn__nucleus_id == value) return; __pbn__nucleus_id = value; OnPropertyChanged(nameof(nucleus_id)); }
        }
        public bool ShouldSerializenucleus_id() => __pbn__nucleus_id.HasValue;
        public void Resetnucleus_id() => __pbn__nucleus_id = null;

        private uint? __pbn__deprecated_money;
        /// <summary>
        /// Field 14 is a uint varint, while money uses field 27 as a ulong. Nothing in this class
        /// copies one into the other, so each holds only what was set on it.
        /// </summary>
        [ProtoMember(14)]
        public uint deprecated_money
        {
            get => __pbn__deprecated_money.GetValueOrDefault();
            set { if (__pbn__deprecated_money == value) return; __pbn__deprecated_money = value; OnPropertyChanged(nameof(deprecated_money)); }
        }
        public bool ShouldSerializedeprecated_money() => __pbn__deprecated_money.HasValue;
        public void Resetdeprecated_money() => __pbn__deprecated_money = null;

        private ulong? __pbn__money;
        /// <summary>
        /// Ranges up to 2^64-1, against the uint limit of 4,294,967,295 on deprecated_money. Moving
        /// a value from here to there needs an explicit narrowing cast.
        /// </summary>
        [ProtoMember(27)]
        public ulong money
        {
            get => __pbn__money.GetValueOrDefault();
            set { if (__pbn__money == value) return; __pbn__money = value; OnPropertyChanged(nameof(money)); }
        }
        public bool ShouldSerializemoney() => __pbn__money.HasValue;
        public void Resetmoney() => __pbn__money = null;

        private GeneticData? __pbn__genetic_data;
        [ProtoMember(28)]
        public GeneticData? genetic_data
        {
            get => __pbn__genetic_data;
            // Sub-message that is written only when non-null. Equality and clearing follow the
            // same rules as inventory.
            set { if (Equals(__pbn__genetic_data, value)) return; __pbn__genetic_data = value; OnPropertyChanged(nameof(genetic_data)); }
        }

        private uint? __pbn__flags;
        [ProtoMember(29)]
        public uint flags
        {
            // One varint-encoded uint. A value with bit 31 set, such as 0x80000000, takes five
            // bytes, while 1 takes one.
            get => __pbn__flags.GetValueOrDefault();
            set { if (__pbn__flags == value) return; __pbn__flags = value; OnPropertyChanged(nameof(flags)); }
        }
        public bool ShouldSerializeflags() => __pbn__flags.HasValue;
        public void Resetflags() => __pbn__flags = null;

        private PersistableSimInfoAttributes? __pbn__attributes;
        [ProtoMember(30)]
        public PersistableSimInfoAttributes? attributes
        {
            get => __pbn__attributes;
            set { if (Equals(__pbn__attributes, value)) return; __pbn__attributes = value; OnPropertyChanged(nameof(attributes)); }
        }

        private uint? __pbn__revision;
        [ProtoMember(31)]
        public uint revision
        {
            get => __pbn__revision.GetValueOrDefault();
            // Absent reads as 0. It has the same presence rules as the other uint fields, and
            // nothing here increments it.
            set { if (__pbn__revision == value) return; __pbn__revision = value; OnPropertyChanged(nameof(revision)); }
        }
        public bool ShouldSerializerevision() => __pbn__revision.HasValue;
        public void Resetrevision() => __pbn__revision = null;

        private LotCoord? __pbn__location;
        [ProtoMember(32)]
        public LotCoord? location
        {
            get => __pbn__location;
            // Sub-message. When it is null, no location is written, and the property reads back as
            // null, not as a default instance.
            set { if (Equals(__pbn__location, value)) return; __pbn__location = value; OnPropertyChanged(nameof(location)); }
        }

        private uint? __pbn__deprecated_change_number;
        [ProtoMember(33)]
        public uint deprecated_change_number
        {
            get => __pbn__deprecated_change_number.GetValueOrDefault();
            set { if (__pbn__deprecated_change_number == value) return; __pbn__deprecated_change_number = value; OnPropertyChanged(nameof(deprecated_change_number)); }
        }
        public bool ShouldSerializedeprecated_change_number() => __pbn__deprecated_change_number.HasValue;
        public void Resetdeprecated_change_number() => __pbn__deprecated_change_number = null;

        private ulong? __pbn__primary_aspiration;
        [ProtoMember(34)]
        public ulong primary_aspiration
        {
            get => __pbn__primary_aspiration.GetValueOrDefault();
            // A varint ulong with presence tracking. Reset returns it to absent without a notice.
            set { if (__pbn__primary_aspiration == value) return; __pbn__primary_aspiration = value; OnPropertyChanged(nameof(primary_aspiration)); }
        }
        public bool ShouldSerializeprimary_aspiration() => __pbn__primary_aspiration.HasValue;
        public void Resetprimary_aspiration() => __pbn__primary_aspiration = null;

        private ulong? __pbn__last_instantiated_time;
        [ProtoMember(35)]
        public ulong last_instantiated_time
        {
            get => __pbn__last_instantiated_time.GetValueOrDefault();
            // A varint ulong. Absent and 0 read the same, so check
            // ShouldSerializelast_instantiated_time to tell them apart.
            set { if (__pbn__last_instantiated_time == value) return; __pbn__last_instantiated_time = value; OnPropertyChanged(nameof(last_instantiated_time)); }
        }
        public bool ShouldSerializelast_instantiated_time() => __pbn__last_instantiated_time.HasValue;
        public void Resetlast_instantiated_time() => __pbn__last_instantiated_time = null;

        private ulong? __pbn__additional_bonus_days;
        [ProtoMember(36)]
        public ulong additional_bonus_days
        {
            get => __pbn__additional_bonus_days.GetValueOrDefault();
            set { if (__pbn__additional_bonus_days == value) return; __pbn__additional_bonus_days = value; OnPropertyChanged(nameof(additional_bonus_days)); }
        }
        public bool ShouldSerializeadditional_bonus_days() => __pbn__additional_bonus_days.HasValue;
        public void Resetadditional_bonus_days() => __pbn__additional_bonus_days = null;

        private SuperInteractionSaveState? __pbn__interaction_state;
        [ProtoMember(37)]
        public SuperInteractionSaveState? interaction_state
        {
            get => __pbn__interaction_state;
            // Sub-message compared with object.Equals. Assigning the same instance again raises no
            // notice.
            set { if (Equals(__pbn__interaction_state, value)) return; __pbn__interaction_state = value; OnPropertyChanged(nameof(interaction_state)); }
        }

        private uint? __pbn__current_outfit_type;
        [ProtoMember(38)]
        public uint current_outfit_type
        {
            get => __pbn__current_outfit_type.GetValueOrDefault();
            // current_outfit_type and current_outfit_index are separate fields with their own
            // presence. Changing both raises two notices, one per property, in the order the
            // caller sets them.
            set { if (__pbn__current_outfit_type == value) return; __pbn__current_outfit_type = value; OnPropertyChanged(nameof(current_outfit_type)); }
        }
        public bool ShouldSerializecurrent_outfit_type() => __pbn__current_outfit_type.HasValue;
        public void Resetcurrent_outfit_type() => __pbn__current_outfit_type = null;

        private uint? __pbn__current_outfit_index;
        [ProtoMember(39)]
        public uint current_outfit_index
        {
            get => __pbn__current_outfit_index.GetValueOrDefault();
            // Nothing ties this index to current_outfit_type or to the outfits list, so no range
            // check is made against either.
            set { if (__pbn__current_outfit_index == value) return; __pbn__current_outfit_index = value; OnPropertyChanged(nameof(current_outfit_index)); }
        }
        public bool ShouldSerializecurrent_outfit_index() => __pbn__current_outfit_index.HasValue;
        public void Resetcurrent_outfit_index() => __pbn__current_outfit_index = null;

        private bool? __pbn__fix_relationship;
        /// <summary>
        /// An absent bool reads as false. Setting false on an absent field stores it, so it is
        /// written.
        /// </summary>
        [ProtoMember(40)]
        public bool fix_relationship
        {
            get => __pbn__fix_relationship.GetValueOrDefault();
            // Lifted bool comparison: null == false is false, so the first false on a fresh object
            // is stored.
            set { if (__pbn__fix_relationship == value) return; __pbn__fix_relationship = value; OnPropertyChanged(nameof(fix_relationship)); }
        }
        public bool ShouldSerializefix_relationship() => __pbn__fix_relationship.HasValue;
        public void Resetfix_relationship() => __pbn__fix_relationship = null;

        private ulong? __pbn__current_mood;
        /// <summary>
        /// fixed64 like sim_id. Its size stays the same for any value.
        /// </summary>
        [ProtoMember(41, DataFormat = DataFormat.FixedSize)]
        public ulong current_mood
        {
            get => __pbn__current_mood.GetValueOrDefault();
            set { if (__pbn__current_mood == value) return; __pbn__current_mood = value; OnPropertyChanged(nameof(current_mood)); }
        }
        public bool ShouldSerializecurrent_mood() => __pbn__current_mood.HasValue;
        public void Resetcurrent_mood() => __pbn__current_mood = null;

        private uint? __pbn__current_mood_intensity;
        [ProtoMember(42)]
        public uint current_mood_intensity
        {
            get => __pbn__current_mood_intensity.GetValueOrDefault();
            // A varint uint. Absent reads as 0, so a stored 0 and an absent value look alike
            // through the getter.
            set { if (__pbn__current_mood_intensity == value) return; __pbn__current_mood_intensity = value; OnPropertyChanged(nameof(current_mood_intensity)); }
        }
        public bool ShouldSerializecurrent_mood_intensity() => __pbn__current_mood_intensity.HasValue;
        public void Resetcurrent_mood_intensity() => __pbn__current_mood_intensity = null;

        private ZoneTimeStamp? __pbn__zone_time_stamp;
        [ProtoMember(43)]
        public ZoneTimeStamp? zone_time_stamp
        {
            get => __pbn__zone_time_stamp;
            // Sub-message, null when absent. It follows the same equality rules as inventory.
            set { if (Equals(__pbn__zone_time_stamp, value)) return; __pbn__zone_time_stamp = value; OnPropertyChanged(nameof(zone_time_stamp)); }
        }

        private uint? __pbn__whim_bucks;
        [ProtoMember(44)]
        public uint whim_bucks
        {
            get => __pbn__whim_bucks.GetValueOrDefault();
            // A varint uint. It is stored and notified like every other optional uint field.
            set { if (__pbn__whim_bucks == value) return; __pbn__whim_bucks = value; OnPropertyChanged(nameof(whim_bucks)); }
        }
        public bool ShouldSerializewhim_bucks() => __pbn__whim_bucks.HasValue;
        public void Resetwhim_bucks() => __pbn__whim_bucks = null;

        private uint? __pbn__level;
        [ProtoMember(45)]
        public uint level
        {
            get => __pbn__level.GetValueOrDefault();
            set { if (__pbn__level == value) return; __pbn__level = value; OnPropertyChanged(nameof(level)); }
        }
        public bool ShouldSerializelevel() => __pbn__level.HasValue;
        public void Resetlevel() => __pbn__level = null;

        private ulong? __pbn__inventory_value;
        [ProtoMember(46)]
        public ulong inventory_value
        {
            get => __pbn__inventory_value.GetValueOrDefault();
            // A varint ulong, separate from the inventory sub-message in field 20. Nothing here
            // keeps the two in step.
            set { if (__pbn__inventory_value == value) return; __pbn__inventory_value = value; OnPropertyChanged(nameof(inventory_value)); }
        }
        public bool ShouldSerializeinventory_value() => __pbn__inventory_value.HasValue;
        public void Resetinventory_value() => __pbn__inventory_value = null;

        private GameplaySimData? __pbn__gameplay_data;
        [ProtoMember(47)]
        public GameplaySimData? gameplay_data
        {
            get => __pbn__gameplay_data;
            // Sub-message. When null, field 47 is left out of the written data entirely.
            set { if (Equals(__pbn__gameplay_data, value)) return; __pbn__gameplay_data = value; OnPropertyChanged(nameof(gameplay_data)); }
        }

        private float? __pbn__pregnancy_progress;
        [ProtoMember(48)]
        public float pregnancy_progress
        {
            get => __pbn__pregnancy_progress.GetValueOrDefault();
            // The float comparison follows the same IEEE rules as voice_pitch, so NaN always
            // counts as a change.
            set { if (__pbn__pregnancy_progress == value) return; __pbn__pregnancy_progress = value; OnPropertyChanged(nameof(pregnancy_progress)); }
        }
        public bool ShouldSerializepregnancy_progress() => __pbn__pregnancy_progress.HasValue;
        public void Resetpregnancy_progress() => __pbn__pregnancy_progress = null;

        private uint? __pbn__full_name_key;
        [ProtoMember(49)]
        public uint full_name_key
        {
            get => __pbn__full_name_key.GetValueOrDefault();
            // ToString does not read this key. It looks up only first_name_key and last_name_key.
            set { if (__pbn__full_name_key == value) return; __pbn__full_name_key = value; OnPropertyChanged(nameof(full_name_key)); }
        }
        public bool ShouldSerializefull_name_key() => __pbn__full_name_key.HasValue;
        public void Resetfull_name_key() => __pbn__full_name_key = null;

        private uint? __pbn__last_inzone_outfit_type;
        [ProtoMember(50)]
        public uint last_inzone_outfit_type
        {
            get => __pbn__last_inzone_outfit_type.GetValueOrDefault();
            // last_inzone_outfit_type and last_inzone_outfit_index pair up like
            // current_outfit_type and current_outfit_index, each with its own presence and notice.
            set { if (__pbn__last_inzone_outfit_type == value) return; __pbn__last_inzone_outfit_type = value; OnPropertyChanged(nameof(last_inzone_outfit_type)); }
        }
        public bool ShouldSerializelast_inzone_outfit_type() => __pbn__last_inzone_outfit_type.HasValue;
        public void Resetlast_inzone_outfit_type() => __pbn__last_inzone_outfit_type = null;

        private uint? __pbn__last_inzone_outfit_index;
        [ProtoMember(51)]
        public uint last_inzone_outfit_index
        {
            get => __pbn__last_inzone_outfit_index.GetValueOrDefault();
            set { if (__pbn__last_inzone_outfit_index == value) return; __pbn__last_inzone_outfit_index = value; OnPropertyChanged(nameof(last_inzone_outfit_index)); }
        }
        public bool ShouldSerializelast_inzone_outfit_index() => __pbn__last_inzone_outfit_index.HasValue;
        public void Resetlast_inzone_outfit_index() => __pbn__last_inzone_outfit_index = null;

        private SimCreationPath? __pbn__sim_creation_path;
        /// <summary>
        /// Stored as the enum's numeric value. Absent reads as SIMCREATION_NONE (0); setting NONE
        /// while absent stores it.
        /// </summary>
        [ProtoMember(52)]
        [DefaultValue(SimCreationPath.SIMCREATION_NONE)]
        public SimCreationPath sim_creation_path
        {
            get => __pbn__sim_creation_path.GetValueOrDefault();
            // A number outside the declared members can be assigned with a cast. It is stored and
            // compared as is, and nothing here checks it against the enum.
            set { if (__pbn__sim_creation_path == value) return; __pbn__sim_creation_path = value; OnPropertyChanged(nameof(sim_creation_path)); }
        }
        public bool ShouldSerializesim_creation_path() => __pbn__sim_creation_path.HasValue;
        public void Resetsim_creation_path() => __pbn__sim_creation_path = null;

        private float? __pbn__initial_fitness_value;
        [ProtoMember(53)]
        public float initial_fitness_value
        {
            get => __pbn__initial_fitness_value.GetValueOrDefault();
            // Absent reads as 0f. Once any value has been assigned, it is written as a four-byte
            // float.
            set { if (__pbn__initial_fitness_value == value) return; __pbn__initial_fitness_value = value; OnPropertyChanged(nameof(initial_fitness_value)); }
        }
        public bool ShouldSerializeinitial_fitness_value() => __pbn__initial_fitness_value.HasValue;
        public void Resetinitial_fitness_value() => __pbn__initial_fitness_value = null;

        private ulong? __pbn__voice_effect;
        [ProtoMember(54)]
        public ulong voice_effect
        {
            get => __pbn__voice_effect.GetValueOrDefault();
            set { if (__pbn__voice_effect == value) return; __pbn__voice_effect = value; OnPropertyChanged(nameof(voice_effect)); }
        }
        public bool ShouldSerializevoice_effect() => __pbn__voice_effect.HasValue;
        public void Resetvoice_effect() => __pbn__voice_effect = null;

        private uint? __pbn__first_name_key;
        [ProtoMember(55)]
        public uint first_name_key
        {
            get => __pbn__first_name_key.GetValueOrDefault();
            // Read by ToString when first_name is blank. If the key was never set, the getter
            // yields 0 and that 0 is what the cache receives.
            set { if (__pbn__first_name_key == value) return; __pbn__first_name_key = value; OnPropertyChanged(nameof(first_name_key)); }
        }
        public bool ShouldSerializefirst_name_key() => __pbn__first_name_key.HasValue;
        public void Resetfirst_name_key() => __pbn__first_name_key = null;

        private uint? __pbn__last_name_key;
        [ProtoMember(56)]
        public uint last_name_key
        {
            get => __pbn__last_name_key.GetValueOrDefault();
            // Read by ToString when last_name is blank, with the same absent-to-0 rule as
            // first_name_key.
            set { if (__pbn__last_name_key == value) return; __pbn__last_name_key = value; OnPropertyChanged(nameof(last_name_key)); }
        }
        public bool ShouldSerializelast_name_key() => __pbn__last_name_key.HasValue;
        public void Resetlast_name_key() => __pbn__last_name_key = null;

        private uint? __pbn__generation;
        [ProtoMember(57)]
        public uint generation
        {
            get => __pbn__generation.GetValueOrDefault();
            // A varint uint with presence tracking. There is no range check.
            set { if (__pbn__generation == value) return; __pbn__generation = value; OnPropertyChanged(nameof(generation)); }
        }
        public bool ShouldSerializegeneration() => __pbn__generation.HasValue;
        public void Resetgeneration() => __pbn__generation = null;

        private uint? __pbn__previous_outfit_type;
        [ProtoMember(58)]
        public uint previous_outfit_type
        {
            get => __pbn__previous_outfit_type.GetValueOrDefault();
            // previous_outfit_type and previous_outfit_index form a third type and index pair,
            // independent of the current and last in-zone pairs.
            set { if (__pbn__previous_outfit_type == value) return; __pbn__previous_outfit_type = value; OnPropertyChanged(nameof(previous_outfit_type)); }
        }
        public bool ShouldSerializeprevious_outfit_type() => __pbn__previous_outfit_type.HasValue;
        public void Resetprevious_outfit_type() => __pbn__previous_outfit_type = null;

        private uint? __pbn__previous_outfit_index;
        [ProtoMember(59)]
        public uint previous_outfit_index
        {
            get => __pbn__previous_outfit_index.GetValueOrDefault();
            set { if (__pbn__previous_outfit_index == value) return; __pbn__previous_outfit_index = value; OnPropertyChanged(nameof(previous_outfit_index)); }
        }
        public bool ShouldSerializeprevious_outfit_index() => __pbn__previous_outfit_index.HasValue;
        public void Resetprevious_outfit_index() => __pbn__previous_outfit_index = null;

        private uint? __pbn__extended_species;
        [ProtoMember(60)]
        public uint extended_species
        {
            get => __pbn__extended_species.GetValueOrDefault();
            set { if (__pbn__extended_species == value) return; __pbn__extended_species = value; OnPropertyChanged(nameof(extended_species)); }
        }
        public bool ShouldSerializeextended_species() => __pbn__extended_species.HasValue;
        public void Resetextended_species() => __pbn__extended_species = null;

        private uint? __pbn__sim_lod;
        [ProtoMember(61)]
        public uint sim_lod
        {
            get => __pbn__sim_lod.GetValueOrDefault();
            // Stored as a plain uint varint. The setter accepts any value.
            set { if (__pbn__sim_lod == value) return; __pbn__sim_lod = value; OnPropertyChanged(nameof(sim_lod)); }
        }
        public bool ShouldSerializesim_lod() => __pbn__sim_lod.HasValue;
        public void Resetsim_lod() => __pbn__sim_lod = null;

        private ulong? __pbn__custom_texture;
        [ProtoMember(62)]
        public ulong custom_texture
        {
            get => __pbn__custom_texture.GetValueOrDefault();
            // A varint ulong. Absent reads as 0.
            set { if (__pbn__custom_texture == value) return; __pbn__custom_texture = value; OnPropertyChanged(nameof(custom_texture)); }
        }
        public bool ShouldSerializecustom_texture() => __pbn__custom_texture.HasValue;
        public void Resetcustom_texture() => __pbn__custom_texture = null;

        private PeltLayerDataList? __pbn__pelt_layers;
        [ProtoMember(63)]
        public PeltLayerDataList? pelt_layers
        {
            get => __pbn__pelt_layers;
            // Sub-message with no presence method. Null means it is not written.
            set { if (Equals(__pbn__pelt_layers, value)) return; __pbn__pelt_layers = value; OnPropertyChanged(nameof(pelt_layers)); }
        }

        private string? __pbn__breed_name;
        [ProtoMember(64)]
        [DefaultValue("")]
        public string breed_name
        {
            get => __pbn__breed_name ?? "";
            // Uses ordinal comparison. Like first_name, it has a key field, breed_name_key, but
            // ToString does not use either.
            set { if (string.Equals(__pbn__breed_name, value, StringComparison.Ordinal)) return; __pbn__breed_name = value; OnPropertyChanged(nameof(breed_name)); }
        }
        public bool ShouldSerializebreed_name() => __pbn__breed_name != null;
        public void Resetbreed_name() => __pbn__breed_name = null;

        private uint? __pbn__breed_name_key;
        [ProtoMember(65)]
        public uint breed_name_key
        {
            get => __pbn__breed_name_key.GetValueOrDefault();
            set { if (__pbn__breed_name_key == value) return; __pbn__breed_name_key = value; OnPropertyChanged(nameof(breed_name_key)); }
        }
        public bool ShouldSerializebreed_name_key() => __pbn__breed_name_key.HasValue;
        public void Resetbreed_name_key() => __pbn__breed_name_key = null;

        private bool? __pbn__age_progress_randomized;
        [ProtoMember(66)]
        public bool age_progress_randomized
        {
            // Absent reads as false. This field and needs_age_progress_randomized are stored
            // separately, and nothing here links them.
            get => __pbn__age_progress_randomized.GetValueOrDefault();
            set { if (__pbn__age_progress_randomized == value) return; __pbn__age_progress_randomized = value; OnPropertyChanged(nameof(age_progress_randomized)); }
        }
        public bool ShouldSerializeage_progress_randomized() => __pbn__age_progress_randomized.HasValue;
        public void Resetage_progress_randomized() => __pbn__age_progress_randomized = null;

        private float? __pbn__skin_tone_val_shift;
        [ProtoMember(67)]
        [DefaultValue(0f)]
        public float skin_tone_val_shift
        {
            // Returns 0f when absent, matching the declared DefaultValue of 0f.
            get => __pbn__skin_tone_val_shift.GetValueOrDefault();
            set { if (__pbn__skin_tone_val_shift == value) return; __pbn__skin_tone_val_shift = value; OnPropertyChanged(nameof(skin_tone_val_shift)); }
        }
        public bool ShouldSerializeskin_tone_val_shift() => __pbn__skin_tone_val_shift.HasValue;
        public void Resetskin_tone_val_shift() => __pbn__skin_tone_val_shift = null;

        private ulong? __pbn__fiance;
        /// <summary>
        /// fixed64 like sim_id. Presence and reset behave as for zone_id.
        /// </summary>
        [ProtoMember(68, DataFormat = DataFormat.FixedSize)]
        public ulong fiance
        {
            get => __pbn__fiance.GetValueOrDefault();
            set { if (__pbn__fiance == value) return; __pbn__fiance = value; OnPropertyChanged(nameof(fiance)); }
        }
        public bool ShouldSerializefiance() => __pbn__fiance.HasValue;
        public void Resetfiance() => __pbn__fiance = null;

        private SimPronounList? __pbn__pronouns;
        [ProtoMember(69)]
        public SimPronounList? pronouns
        {
            get => __pbn__pronouns;
            // Sub-message. Replacing it raises a notice only when object.Equals reports a
            // difference.
            set { if (Equals(__pbn__pronouns, value)) return; __pbn__pronouns = value; OnPropertyChanged(nameof(pronouns)); }
        }

        private bool? __pbn__fix_traits_knowledge;
        [ProtoMember(70)]
        public bool fix_traits_knowledge
        {
            get => __pbn__fix_traits_knowledge.GetValueOrDefault();
            // Absent reads as false. The first false assigned on a fresh object is stored and
            // raises a notice.
            set { if (__pbn__fix_traits_knowledge == value) return; __pbn__fix_traits_knowledge = value; OnPropertyChanged(nameof(fix_traits_knowledge)); }
        }
        public bool ShouldSerializefix_traits_knowledge() => __pbn__fix_traits_knowledge.HasValue;
        public void Resetfix_traits_knowledge() => __pbn__fix_traits_knowledge = null;

        private bool? __pbn__needs_age_progress_randomized;
        [ProtoMember(71)]
        public bool needs_age_progress_randomized
        {
            get => __pbn__needs_age_progress_randomized.GetValueOrDefault();
            set { if (__pbn__needs_age_progress_randomized == value) return; __pbn__needs_age_progress_randomized = value; OnPropertyChanged(nameof(needs_age_progress_randomized)); }
        }
        public bool ShouldSerializeneeds_age_progress_randomized() => __pbn__needs_age_progress_randomized.HasValue;
        public void Resetneeds_age_progress_randomized() => __pbn__needs_age_progress_randomized = null;

        private SteadySimIdList? __pbn__steadies;
        [ProtoMember(72)]
        public SteadySimIdList? steadies
        {
            get => __pbn__steadies;
            // Sub-message list wrapper. Null means the field is left out.
            set { if (Equals(__pbn__steadies, value)) return; __pbn__steadies = value; OnPropertyChanged(nameof(steadies)); }
        }

        private uint? __pbn__ghost_base_color;
        [ProtoMember(73)]
        public uint ghost_base_color
        {
            get => __pbn__ghost_base_color.GetValueOrDefault();
            // A varint uint. Values with the top byte set take five bytes. It pairs with
            // ghost_edge_color only by name, since nothing here links them.
            set { if (__pbn__ghost_base_color == value) return; __pbn__ghost_base_color = value; OnPropertyChanged(nameof(ghost_base_color)); }
        }
        public bool ShouldSerializeghost_base_color() => __pbn__ghost_base_color.HasValue;
        public void Resetghost_base_color() => __pbn__ghost_base_color = null;

        private uint? __pbn__ghost_edge_color;
        [ProtoMember(74)]
        public uint ghost_edge_color
        {
            get => __pbn__ghost_edge_color.GetValueOrDefault();
            set { if (__pbn__ghost_edge_color == value) return; __pbn__ghost_edge_color = value; OnPropertyChanged(nameof(ghost_edge_color)); }
        }
        public bool ShouldSerializeghost_edge_color() => __pbn__ghost_edge_color.HasValue;
        public void Resetghost_edge_color() => __pbn__ghost_edge_color = null;

        [ProtoMember(75)]
        public List<SimPartCustomTattooData> parts_custom_tattoos { get; } = new List<SimPartCustomTattooData>();
        [ProtoMember(76)]
        public List<SimPartCreatorData> parts_creator_data { get; } = new List<SimPartCreatorData>();

        /// <summary>
        /// Builds a display name from the first and last names, using each one's string-table key
        /// when its text is blank. Example: with first_name "Ana", an absent last_name and
        /// last_name_key 0, the result is "Ana" followed by whatever the cache returns for key 0;
        /// if that is null or empty, Trim leaves "Ana".
        /// </summary>
        public override string ToString()
        {
            var fnTxt = first_name;
            // first_name never returns null, so this test catches "" and whitespace-only names. A
            // name of "  " is replaced by the lookup.
            if (string.IsNullOrWhiteSpace(fnTxt))
                fnTxt = SolneNia.Data.IO.Locale.StringTableCache.Default.GetValue(first_name_key);

            var lnTxt = last_name;
            if (string.IsNullOrWhiteSpace(lnTxt))
                lnTxt = SolneNia.Data.IO.Locale.StringTableCache.Default.GetValue(last_name_key);

            // Trim removes the joining space when either part is empty, along with outer
            // whitespace from the parts, but inner whitespace stays. "Ana" and "Li" give "Ana Li",
            // and two blank parts give the empty string.
            return $"{fnTxt} {lnTxt}".Trim();
        }

        /// <summary>
        /// Members take implicit values 0 to 5 in declaration order, and the stored data holds the
        /// number. SIMCREATION_GALLERY, for example, is 3, so inserting or reordering members
        /// changes what stored numbers mean.
        /// </summary>
        [ProtoContract]
        public enum SimCreationPath
        {
            SIMCREATION_NONE,
            SIMCREATION_INIT,
            SIMCREATION_REENTRY_ADDSIM,
            SIMCREATION_GALLERY,
            SIMCREATION_PRE_MADE,
            /// <summary>
            /// Value 5. Adding new members after this one leaves the existing numbers unchanged.
            /// </summary>
            SIMCREATION_CLONED
        }
    }
}
