/*
 * Protobuf-net message contracts for tenant application households, where the root
 * PotentialTenantApplicationHouseholds holds a list of households and a list of per-rating
 * household counts. Each household in turn holds occupant entries and desired-rent entries. Every
 * scalar field sits in a nullable backing field: null means absent, the getter then returns the
 * type's default, ShouldSerialize tells the serializer whether to write it, and Reset clears it
 * back to null. Setters compare against the raw field and call the base class's OnPropertyChanged
 * only when the stored value actually changes.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CA1822
namespace EA.Draneto.Network
{
    /// <summary>
    /// Pairs a star rating with a rent multiplier; a household keeps any number of these in
    /// desired_rent, and nothing here stops two entries from sharing a star_rating.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationDesiredRent : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields that match no member here, so they survive a read-then-write round
        /// trip; it stays null until GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// TwosComplement writes a plain varint, so a small positive rating takes one byte while
        /// any negative int takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"star_rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int star_rating
        {
            get { return __pbn__star_rating.GetValueOrDefault(); }
            // Comparing the backing field keeps an unset value apart from an explicit zero, so
            // assigning 0 to an unset field stores it, raises a change, and it is written on save.
            set { var b = this; if (__pbn__star_rating != (value)) { b.__pbn__star_rating = value; b.OnPropertyChanged(); } }
        }
        /// <summary>
        /// The serializer looks this method up by name and skips the field when it returns false,
        /// which happens only while the field is unset or after Reset; an explicit 0 is still
        /// written.
        /// </summary>
        public bool ShouldSerializestar_rating() => __pbn__star_rating != null;
        public void Resetstar_rating() => __pbn__star_rating = null;
        private int? __pbn__star_rating;

        /// <summary>
        /// FixedSize makes the float a fixed32 field, always four bytes whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rent_multiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float rent_multiplier
        {
            get { return __pbn__rent_multiplier.GetValueOrDefault(); }
            // The lifted != is true for NaN against NaN, so assigning NaN again stores it and
            // raises a change on every call.
            set { var b = this; if (__pbn__rent_multiplier != (value)) { b.__pbn__rent_multiplier = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializerent_multiplier() => __pbn__rent_multiplier != null;
        public void Resetrent_multiplier() => __pbn__rent_multiplier = null;
        private float? __pbn__rent_multiplier;

        /// <summary>
        /// Explicit interface member that hands the serializer the shared extension slot, creating
        /// it on demand when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Counts households for one star rating; it is kept in a list on
    /// PotentialTenantApplicationHouseholds and is unrelated to that list of the same name.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationNumHouseholds : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"star_rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int star_rating
        {
            get { return __pbn__star_rating.GetValueOrDefault(); }
            set { var b = this; if (__pbn__star_rating != (value)) { b.__pbn__star_rating = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializestar_rating() => __pbn__star_rating != null;
        public void Resetstar_rating() => __pbn__star_rating = null;
        private int? __pbn__star_rating;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num_households", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_households
        {
            get { return __pbn__num_households.GetValueOrDefault(); }
            set { var b = this; if (__pbn__num_households != (value)) { b.__pbn__num_households = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializenum_households() => __pbn__num_households != null;
        public void Resetnum_households() => __pbn__num_households = null;
        private int? __pbn__num_households;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationHouseholdOccupant : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Unsigned varint: the value is never sign-extended, so even the largest uint fits in five
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"occupant_age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint occupant_age
        {
            get { return __pbn__occupant_age.GetValueOrDefault(); }
            set { var b = this; if (__pbn__occupant_age != (value)) { b.__pbn__occupant_age = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializeoccupant_age() => __pbn__occupant_age != null;
        public void Resetoccupant_age() => __pbn__occupant_age = null;
        private uint? __pbn__occupant_age;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"occupant_species", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint occupant_species
        {
            get { return __pbn__occupant_species.GetValueOrDefault(); }
            set { var b = this; if (__pbn__occupant_species != (value)) { b.__pbn__occupant_species = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializeoccupant_species() => __pbn__occupant_species != null;
        public void Resetoccupant_species() => __pbn__occupant_species = null;
        private uint? __pbn__occupant_species;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// One applying household, with its scalar details plus repeated occupants and desired-rent
    /// entries; field numbers 2 and 4 belong to the lists declared near the end of the class.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationHousehold : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"household_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string household_name
        {
            // Callers cannot tell an unset name from an empty one through this getter;
            // ShouldSerializehousehold_name is the only way to tell them apart.
            get { return __pbn__household_name ?? ""; }
            // Ordinal comparison against the raw field, not the getter, so setting "" on an unset
            // name does store it and raise a change.
            set { var b = this; if (!string.Equals(__pbn__household_name, value, global::System.StringComparison.Ordinal)) { b.__pbn__household_name = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializehousehold_name() => __pbn__household_name != null;
        /// <summary>
        /// Reset methods write the backing field directly, so none of them raise OnPropertyChanged.
        /// </summary>
        public void Resethousehold_name() => __pbn__household_name = null;
        private string __pbn__household_name;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"desired_beds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int desired_beds
        {
            get { return __pbn__desired_beds.GetValueOrDefault(); }
            set { var b = this; if (__pbn__desired_beds != (value)) { b.__pbn__desired_beds = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializedesired_beds() => __pbn__desired_beds != null;
        public void Resetdesired_beds() => __pbn__desired_beds = null;
        private int? __pbn__desired_beds;

        /// <summary>
        /// Fixed64 encoding: the id always takes eight bytes on the wire, even for small values
        /// such as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"household_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong household_id
        {
            get { return __pbn__household_id.GetValueOrDefault(); }
            set { var b = this; if (__pbn__household_id != (value)) { b.__pbn__household_id = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
        public void Resethousehold_id() => __pbn__household_id = null;
        private ulong? __pbn__household_id;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"zone_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            set { var b = this; if (__pbn__zone_id != (value)) { b.__pbn__zone_id = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;
        /// <summary>
        /// Numbered 7, after the lists' 2 and 4; the serializer orders fields by number, not by
        /// their place in the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"household_name_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint household_name_key
        {
            get { return __pbn__household_name_key.GetValueOrDefault(); }
            set { var b = this; if (__pbn__household_name_key != (value)) { b.__pbn__household_name_key = value; b.OnPropertyChanged(); } }
        }
        public bool ShouldSerializehousehold_name_key() => __pbn__household_name_key != null;
        public void Resethousehold_name_key() => __pbn__household_name_key = null;
        private uint? __pbn__household_name_key;
        /// <summary>
        /// Getter-only and created with the object, so the list is never null; reading into an
        /// existing instance appends entries rather than replacing them, and an empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"household_occupants", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TenantApplicationHouseholdOccupant> household_occupants { get; } = new List<TenantApplicationHouseholdOccupant>();

        /// <summary>
        /// Message-typed repeated field; each element is written as its own length-prefixed
        /// sub-message under field 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"desired_rent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TenantApplicationDesiredRent> desired_rent { get; } = new List<TenantApplicationDesiredRent>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Root of the set: a reply carries the candidate households together with household counts per
    /// star rating.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PotentialTenantApplicationHouseholds : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// As with the household's lists, elements are appended on read and changes to the list
        /// raise no notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"potential_households", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TenantApplicationHousehold> potential_households { get; } = new List<TenantApplicationHousehold>();

        /// <summary>
        /// Field 2 here is a list of count messages, while on TenantApplicationNumHouseholds field
        /// 2 is a scalar int of the same name; the two do not share data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"num_households", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TenantApplicationNumHouseholds> num_households { get; } = new List<TenantApplicationNumHouseholds>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
