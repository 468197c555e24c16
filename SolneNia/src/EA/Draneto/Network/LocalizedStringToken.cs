/*
 * Holds one token of a localized string as a protobuf-net message: a required type tag, many
 * optional scalar, string and nested-message fields, and a repeated list of SubTokenData entries,
 * a smaller nested message with its own tag numbers. Optional scalars and strings sit in nullable
 * backing fields where null means unset. Getters substitute 0, false, the zero enum or "". Setters
 * skip an assignment equal to the stored field and otherwise store it and call OnPropertyChanged,
 * while each ShouldSerialize/Reset pair reports or clears that stored state for the serializer.
 * Fields outside the contract are kept in an extension object so a read-then-write round trip
 * keeps them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    /// <summary>
    /// The class has no constructor and no logic beyond its accessors. Every property change goes
    /// through OnPropertyChanged with the property's name, so a rename also changes the name that
    /// listeners receive.
    /// </summary>
    [ProtoContract]
    public class LocalizedStringToken : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing set, which happens when
        /// it reads a field number this contract does not declare.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// The only scalar state here that is not nullable, so a fresh instance reads INVALID and
        /// has no separate unset state.
        /// </summary>
        private TokenType tokenType;
        /// <summary>
        /// For each field from here on, null means the member was never set or was reset. That is
        /// how the matching ShouldSerialize method tells an explicit 0, false or "" apart from
        /// absence.
        /// </summary>
        private SocialRichDataType? __pbn__rdl_type;
        private string __pbn__first_name;
        private string __pbn__last_name;
        private uint? __pbn__full_name_key;
        private bool? __pbn__is_female;
        private LocalizedStringToken.GenderFlags? __pbn__gender_flags;
        private uint? __pbn__age_flags;
        private ulong? __pbn__sim_id;
        private string __pbn__packed_pronouns;
        /// <summary>
        /// Nested messages are plain references with no nullable wrapper, so null is their only
        /// absent state and they have no ShouldSerialize or Reset pair.
        /// </summary>
        private LocalizedString textString;
        private float? __pbn__number;
        private ulong? __pbn__persona_id;
        private ulong? __pbn__account_id;
        private string __pbn__persona_string;
        private ulong? __pbn__zone_id;
        private uint? __pbn__world_id;
        private string __pbn__zone_name;
        private ulong? __pbn__event_id;
        private uint? __pbn__event_type_hash;
        private uint? __pbn__skill_name_hash;
        private uint? __pbn__skill_level;
        private ulong? __pbn__skill_guid;
        private uint? __pbn__trait_name_hash;
        private ulong? __pbn__trait_guid;
        private uint? __pbn__bit_name_hash;
        private ulong? __pbn__bit_guid;
        private uint? __pbn__catalog_name_key;
        private uint? __pbn__catalog_description_key;
        private string __pbn__custom_name;
        private string __pbn__custom_description;
        private ulong? __pbn__career_uid;
        private ulong? __pbn__memory_id;
        private uint? __pbn__memory_string_hash;
        private string __pbn__raw_text;
        private LocalizedDateAndTimeData dateAndTime;

        /// <summary>
        /// The numbers are the integers written on the wire, so changing one breaks decoding of
        /// data encoded earlier. INVALID being zero makes it the value of a fresh instance's type.
        /// </summary>
        [ProtoContract]
        public enum TokenType
        {
            INVALID = 0,
            SIM = 1,
            STRING = 2,
            RAW_TEXT = 3,
            NUMBER = 4,
            OBJECT = 5,
            DATE_AND_TIME = 6,
            RICHDATA = 7,
            STRING_LIST = 8,
            SIM_LIST = 9
        }

        /// <summary>
        /// GENDER_NEUTRAL is zero and the other two members are distinct powers of two. The getters
        /// below fall back to GENDER_NEUTRAL when nothing was stored.
        /// </summary>
        [ProtoContract]
        public enum GenderFlags
        {
            GENDER_NEUTRAL = 0,
            GENDER_MALE = 4096,
            GENDER_FEMALE = 8192
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference. The
        /// field is passed by ref so that Extensible can create the object and store it here on
        /// first use; with createIfMissing false it just returns the current value, which may be
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Marked required, so the serializer writes it even when it holds INVALID. That is why it
        /// has no ShouldSerialize or Reset method.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public LocalizedStringToken.TokenType type
        {
            get => this.tokenType;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                // An assignment equal to the current value returns before OnPropertyChanged.
                // Assigning INVALID to a fresh instance therefore notifies nothing, unlike the
                // nullable members, whose first assignment always stores.
                if (this.tokenType == value)
                    return;
                this.tokenType = value;
                localizedStringToken.OnPropertyChanged(nameof(type));
            }
        }

        [ProtoMember(2)]
        [System.ComponentModel.DefaultValue(SocialRichDataType.RDL_PLAINTEXT)]
        public SocialRichDataType rdl_type
        {
            // GetValueOrDefault yields the enum's zero value when unset. The setter compares the
            // backing field, so assigning that zero value to an unset field stores it and it is
            // written.
            get => this.__pbn__rdl_type.GetValueOrDefault();
            set
            {
                LocalizedStringToken localizedStringToken = this;
                // A lifted comparison between a null SocialRichDataType? and any value is false,
                // so the first assignment after construction or Resetrdl_type always stores and
                // notifies.
                if (this.__pbn__rdl_type == value)
                    return;
                this.__pbn__rdl_type = new SocialRichDataType?(value);
                localizedStringToken.OnPropertyChanged(nameof(rdl_type));
            }
        }

        /// <summary>
        /// protobuf-net finds this method and the Reset method by the ShouldSerialize and Reset
        /// name prefixes, so renaming the property without renaming both silently changes
        /// serialization. It returns true once any value was assigned, whatever that value is.
        /// </summary>
        public bool ShouldSerializerdl_type() => this.__pbn__rdl_type.HasValue;

        /// <summary>
        /// Writes the backing field directly, so no OnPropertyChanged fires; listeners see the
        /// getter drop back to its default without a notification.
        /// </summary>
        public void Resetrdl_type() => this.__pbn__rdl_type = new SocialRichDataType?();

        [ProtoMember(3)]
        [System.ComponentModel.DefaultValue("")]
        public string first_name
        {
            // Never returns null: an unset name reads as "", the same as an explicitly stored "",
            // and only ShouldSerializefirst_name tells them apart.
            get => this.__pbn__first_name ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                // This compares the raw field rather than the getter. Assigning "" to an unset name
                // therefore stores "", raises a change and makes ShouldSerializefirst_name return
                // true, so an empty string goes on the wire. Assigning null stores null, which
                // makes the field unset again while the getter still returns "". The other string
                // setters in both classes behave the same way.
                if (string.Equals(this.__pbn__first_name, value, StringComparison.Ordinal))
                    return;
                this.__pbn__first_name = value;
                localizedStringToken.OnPropertyChanged(nameof(first_name));
            }
        }

        public bool ShouldSerializefirst_name() => this.__pbn__first_name != null;

        /// <summary>
        /// Differs from assigning null only in notification: both leave the field null, but the
        /// setter raises a change when the field was non-null and this does not.
        /// </summary>
        public void Resetfirst_name() => this.__pbn__first_name = (string)null;

        [ProtoMember(4)]
        [System.ComponentModel.DefaultValue("")]
        public string last_name
        {
            get => this.__pbn__last_name ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (string.Equals(this.__pbn__last_name, value, StringComparison.Ordinal))
                    return;
                this.__pbn__last_name = value;
                localizedStringToken.OnPropertyChanged(nameof(last_name));
            }
        }

        public bool ShouldSerializelast_name() => this.__pbn__last_name != null;

        public void Resetlast_name() => this.__pbn__last_name = (string)null;

        /// <summary>
        /// Unlike the string members, the numeric members carry no DefaultValue attribute; whether
        /// one is written depends only on ShouldSerializefull_name_key.
        /// </summary>
        [ProtoMember(5)]
        public uint full_name_key
        {
            // Unset reads as 0U, so a consumer of the getter cannot tell an absent key from a
            // stored 0; for example after Resetfull_name_key a stored 42 reads as 0.
            get => !this.__pbn__full_name_key.HasValue ? 0U : this.__pbn__full_name_key.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                // The comparison reads the backing field, not the getter that reports 0 for an
                // unset field. On an unset field, assigning 0 therefore stores it, raises a change
                // and 0 is serialized. Every numeric, bool and enum setter in both classes follows
                // this rule.
                if (this.__pbn__full_name_key == value)
                    return;
                this.__pbn__full_name_key = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(full_name_key));
            }
        }

        public bool ShouldSerializefull_name_key() => this.__pbn__full_name_key.HasValue;

        public void Resetfull_name_key() => this.__pbn__full_name_key = new uint?();

        /// <summary>
        /// Unset and an explicit false both read as false; ShouldSerializeis_female is the only way
        /// to tell them apart.
        /// </summary>
        [ProtoMember(6)]
        public bool is_female
        {
            get => this.__pbn__is_female.HasValue && this.__pbn__is_female.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                // null compared with false is not equal, so assigning false to an unset field
                // stores false, notifies, and makes the field serialize.
                if (this.__pbn__is_female == value)
                    return;
                this.__pbn__is_female = new bool?(value);
                localizedStringToken.OnPropertyChanged(nameof(is_female));
            }
        }

        public bool ShouldSerializeis_female() => this.__pbn__is_female.HasValue;

        public void Resetis_female() => this.__pbn__is_female = new bool?();

        /// <summary>
        /// The tag number 35, not the member's position in the class, identifies this field on the
        /// wire; gender_flags, packed_pronouns and age_flags use 35, 36 and 37 although they sit
        /// among the low-numbered members.
        /// </summary>
        [ProtoMember(35)]
        [System.ComponentModel.DefaultValue(GenderFlags.GENDER_NEUTRAL)]
        public LocalizedStringToken.GenderFlags gender_flags
        {
            get
            {
                // GENDER_NEUTRAL is the enum's zero value; assigning it to an unset field stores
                // it, so the field is written.
                return !this.__pbn__gender_flags.HasValue ? LocalizedStringToken.GenderFlags.GENDER_NEUTRAL : this.__pbn__gender_flags.Value;
            }
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__gender_flags == value)
                    return;
                this.__pbn__gender_flags = new LocalizedStringToken.GenderFlags?(value);
                localizedStringToken.OnPropertyChanged(nameof(gender_flags));
            }
        }

        public bool ShouldSerializegender_flags() => this.__pbn__gender_flags.HasValue;

        public void Resetgender_flags() => this.__pbn__gender_flags = new LocalizedStringToken.GenderFlags?();

        /// <summary>
        /// Stored as a plain uint with no enum type, so any 32-bit value is accepted and kept;
        /// nothing here checks it against GenderFlags or any other set.
        /// </summary>
        [ProtoMember(37)]
        public uint age_flags
        {
            get => !this.__pbn__age_flags.HasValue ? 0U : this.__pbn__age_flags.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__age_flags == value)
                    return;
                this.__pbn__age_flags = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(age_flags));
            }
        }

        public bool ShouldSerializeage_flags() => this.__pbn__age_flags.HasValue;

        public void Resetage_flags() => this.__pbn__age_flags = new uint?();

        /// <summary>
        /// A 64-bit field whose getter falls back to 0UL. Storing 0 explicitly makes
        /// ShouldSerializesim_id true, so 0 is written rather than omitted.
        /// </summary>
        [ProtoMember(7)]
        public ulong sim_id
        {
            get => !this.__pbn__sim_id.HasValue ? 0UL : this.__pbn__sim_id.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__sim_id == value)
                    return;
                this.__pbn__sim_id = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(sim_id));
            }
        }

        public bool ShouldSerializesim_id() => this.__pbn__sim_id.HasValue;

        public void Resetsim_id() => this.__pbn__sim_id = new ulong?();

        /// <summary>
        /// The string is stored and compared as an opaque value; nothing in this class parses or
        /// validates its contents.
        /// </summary>
        [ProtoMember(36)]
        [System.ComponentModel.DefaultValue("")]
        public string packed_pronouns
        {
            get => this.__pbn__packed_pronouns ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (string.Equals(this.__pbn__packed_pronouns, value, StringComparison.Ordinal))
                    return;
                this.__pbn__packed_pronouns = value;
                localizedStringToken.OnPropertyChanged(nameof(packed_pronouns));
            }
        }

        public bool ShouldSerializepacked_pronouns() => this.__pbn__packed_pronouns != null;

        public void Resetpacked_pronouns() => this.__pbn__packed_pronouns = (string)null;

        /// <summary>
        /// Holds a nested LocalizedString under tag 8. The getter returns the stored reference
        /// itself, so changes made through it alter this token without raising OnPropertyChanged
        /// here.
        /// </summary>
        [ProtoMember(8)]
        public LocalizedString text_string
        {
            get => this.textString;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                // object.Equals is true when both are the same reference or both null, false when
                // exactly one is null, and otherwise defers to the stored object's Equals.
                // Assigning null over null is therefore a no-op.
                if (object.Equals((object)this.textString, (object)value))
                    return;
                this.textString = value;
                localizedStringToken.OnPropertyChanged(nameof(text_string));
            }
        }

        /// <summary>
        /// Unset reads as 0.0f, the same as a stored zero.
        /// </summary>
        [ProtoMember(9)]
        public float number
        {
            get => !this.__pbn__number.HasValue ? 0.0f : this.__pbn__number.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                // Float equality has two edge cases here. 0.0f and -0.0f compare equal, so -0
                // assigned over a stored 0 is ignored. NaN never equals itself, so every NaN
                // assignment stores the value again and raises another change.
                if (this.__pbn__number == value)
                    return;
                this.__pbn__number = new float?(value);
                localizedStringToken.OnPropertyChanged(nameof(number));
            }
        }

        /// <summary>
        /// True for any stored value, including 0.0f, -0.0f and NaN, because it tests only
        /// HasValue.
        /// </summary>
        public bool ShouldSerializenumber() => this.__pbn__number.HasValue;

        public void Resetnumber() => this.__pbn__number = new float?();

        /// <summary>
        /// persona_id, account_id and persona_string are independent optional fields; no member
        /// here keeps them consistent with each other or with type.
        /// </summary>
        [ProtoMember(10)]
        public ulong persona_id
        {
            get => !this.__pbn__persona_id.HasValue ? 0UL : this.__pbn__persona_id.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__persona_id == value)
                    return;
                this.__pbn__persona_id = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(persona_id));
            }
        }

        public bool ShouldSerializepersona_id() => this.__pbn__persona_id.HasValue;

        public void Resetpersona_id() => this.__pbn__persona_id = new ulong?();

        [ProtoMember(11)]
        public ulong account_id
        {
            get => !this.__pbn__account_id.HasValue ? 0UL : this.__pbn__account_id.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__account_id == value)
                    return;
                this.__pbn__account_id = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(account_id));
            }
        }

        public bool ShouldSerializeaccount_id() => this.__pbn__account_id.HasValue;

        public void Resetaccount_id() => this.__pbn__account_id = new ulong?();

        /// <summary>
        /// Uses the same ordinal, null-aware comparison as the other strings, so values differing
        /// only in case count as a change.
        /// </summary>
        [ProtoMember(12)]
        [System.ComponentModel.DefaultValue("")]
        public string persona_string
        {
            get => this.__pbn__persona_string ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (string.Equals(this.__pbn__persona_string, value, StringComparison.Ordinal))
                    return;
                this.__pbn__persona_string = value;
                localizedStringToken.OnPropertyChanged(nameof(persona_string));
            }
        }

        public bool ShouldSerializepersona_string() => this.__pbn__persona_string != null;

        public void Resetpersona_string() => this.__pbn__persona_string = (string)null;

        /// <summary>
        /// zone_id is 64-bit while world_id below is 32-bit, so copying a zone_id into world_id
        /// needs an explicit narrowing cast.
        /// </summary>
        [ProtoMember(13)]
        public ulong zone_id
        {
            get => !this.__pbn__zone_id.HasValue ? 0UL : this.__pbn__zone_id.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__zone_id == value)
                    return;
                this.__pbn__zone_id = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(zone_id));
            }
        }

        public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

        public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

        [ProtoMember(14)]
        public uint world_id
        {
            get => !this.__pbn__world_id.HasValue ? 0U : this.__pbn__world_id.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__world_id == value)
                    return;
                this.__pbn__world_id = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(world_id));
            }
        }

        public bool ShouldSerializeworld_id() => this.__pbn__world_id.HasValue;

        public void Resetworld_id() => this.__pbn__world_id = new uint?();

        /// <summary>
        /// A plain optional string under tag 15; an unset value reads as "".
        /// </summary>
        [ProtoMember(15)]
        [System.ComponentModel.DefaultValue("")]
        public string zone_name
        {
            get => this.__pbn__zone_name ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (string.Equals(this.__pbn__zone_name, value, StringComparison.Ordinal))
                    return;
                this.__pbn__zone_name = value;
                localizedStringToken.OnPropertyChanged(nameof(zone_name));
            }
        }

        public bool ShouldSerializezone_name() => this.__pbn__zone_name != null;

        public void Resetzone_name() => this.__pbn__zone_name = (string)null;

        /// <summary>
        /// event_id and event_type_hash are separate fields; setting one does not set or reset the
        /// other.
        /// </summary>
        [ProtoMember(16)]
        public ulong event_id
        {
            get => !this.__pbn__event_id.HasValue ? 0UL : this.__pbn__event_id.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__event_id == value)
                    return;
                this.__pbn__event_id = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(event_id));
            }
        }

        public bool ShouldSerializeevent_id() => this.__pbn__event_id.HasValue;

        public void Resetevent_id() => this.__pbn__event_id = new ulong?();

        [ProtoMember(17)]
        public uint event_type_hash
        {
            get => !this.__pbn__event_type_hash.HasValue ? 0U : this.__pbn__event_type_hash.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__event_type_hash == value)
                    return;
                this.__pbn__event_type_hash = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(event_type_hash));
            }
        }

        public bool ShouldSerializeevent_type_hash() => this.__pbn__event_type_hash.HasValue;

        public void Resetevent_type_hash() => this.__pbn__event_type_hash = new uint?();

        /// <summary>
        /// skill_name_hash, skill_level and skill_guid under tags 18 to 20 are independent; any
        /// subset of them can be set, and nothing checks them together.
        /// </summary>
        [ProtoMember(18)]
        public uint skill_name_hash
        {
            get => !this.__pbn__skill_name_hash.HasValue ? 0U : this.__pbn__skill_name_hash.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__skill_name_hash == value)
                    return;
                this.__pbn__skill_name_hash = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(skill_name_hash));
            }
        }

        public bool ShouldSerializeskill_name_hash() => this.__pbn__skill_name_hash.HasValue;

        public void Resetskill_name_hash() => this.__pbn__skill_name_hash = new uint?();

        [ProtoMember(19)]
        public uint skill_level
        {
            get => !this.__pbn__skill_level.HasValue ? 0U : this.__pbn__skill_level.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__skill_level == value)
                    return;
                this.__pbn__skill_level = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(skill_level));
            }
        }

        public bool ShouldSerializeskill_level() => this.__pbn__skill_level.HasValue;

        public void Resetskill_level() => this.__pbn__skill_level = new uint?();

        [ProtoMember(20)]
        public ulong skill_guid
        {
            get => !this.__pbn__skill_guid.HasValue ? 0UL : this.__pbn__skill_guid.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__skill_guid == value)
                    return;
                this.__pbn__skill_guid = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(skill_guid));
            }
        }

        public bool ShouldSerializeskill_guid() => this.__pbn__skill_guid.HasValue;

        public void Resetskill_guid() => this.__pbn__skill_guid = new ulong?();

        /// <summary>
        /// The trait pair under tags 21 and 22 follows the same nullable pattern, with 0U and 0UL
        /// as the unset readings.
        /// </summary>
        [ProtoMember(21)]
        public uint trait_name_hash
        {
            get => !this.__pbn__trait_name_hash.HasValue ? 0U : this.__pbn__trait_name_hash.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__trait_name_hash == value)
                    return;
                this.__pbn__trait_name_hash = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(trait_name_hash));
            }
        }

        public bool ShouldSerializetrait_name_hash() => this.__pbn__trait_name_hash.HasValue;

        public void Resettrait_name_hash() => this.__pbn__trait_name_hash = new uint?();

        [ProtoMember(22)]
        public ulong trait_guid
        {
            get => !this.__pbn__trait_guid.HasValue ? 0UL : this.__pbn__trait_guid.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__trait_guid == value)
                    return;
                this.__pbn__trait_guid = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(trait_guid));
            }
        }

        public bool ShouldSerializetrait_guid() => this.__pbn__trait_guid.HasValue;

        public void Resettrait_guid() => this.__pbn__trait_guid = new ulong?();

        /// <summary>
        /// The bit pair under tags 23 and 24 likewise reads 0 when unset and serializes whatever
        /// was last assigned, including 0.
        /// </summary>
        [ProtoMember(23)]
        public uint bit_name_hash
        {
            get => !this.__pbn__bit_name_hash.HasValue ? 0U : this.__pbn__bit_name_hash.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__bit_name_hash == value)
                    return;
                this.__pbn__bit_name_hash = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(bit_name_hash));
            }
        }

        public bool ShouldSerializebit_name_hash() => this.__pbn__bit_name_hash.HasValue;

        public void Resetbit_name_hash() => this.__pbn__bit_name_hash = new uint?();

        [ProtoMember(24)]
        public ulong bit_guid
        {
            get => !this.__pbn__bit_guid.HasValue ? 0UL : this.__pbn__bit_guid.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__bit_guid == value)
                    return;
                this.__pbn__bit_guid = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(bit_guid));
            }
        }

        public bool ShouldSerializebit_guid() => this.__pbn__bit_guid.HasValue;

        public void Resetbit_guid() => this.__pbn__bit_guid = new ulong?();

        /// <summary>
        /// The two catalog keys under tags 25 and 26 are separate uint fields; each has its own
        /// ShouldSerialize and Reset pair.
        /// </summary>
        [ProtoMember(25)]
        public uint catalog_name_key
        {
            get => !this.__pbn__catalog_name_key.HasValue ? 0U : this.__pbn__catalog_name_key.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__catalog_name_key == value)
                    return;
                this.__pbn__catalog_name_key = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(catalog_name_key));
            }
        }

        public bool ShouldSerializecatalog_name_key() => this.__pbn__catalog_name_key.HasValue;

        public void Resetcatalog_name_key() => this.__pbn__catalog_name_key = new uint?();

        [ProtoMember(26)]
        public uint catalog_description_key
        {
            get => !this.__pbn__catalog_description_key.HasValue ? 0U : this.__pbn__catalog_description_key.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__catalog_description_key == value)
                    return;
                this.__pbn__catalog_description_key = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(catalog_description_key));
            }
        }

        public bool ShouldSerializecatalog_description_key() => this.__pbn__catalog_description_key.HasValue;

        public void Resetcatalog_description_key() => this.__pbn__catalog_description_key = new uint?();

        /// <summary>
        /// custom_name and custom_description under tags 27 and 28 are free strings kept alongside
        /// the catalog keys; the class does not prefer one over the other.
        /// </summary>
        [ProtoMember(27)]
        [System.ComponentModel.DefaultValue("")]
        public string custom_name
        {
            get => this.__pbn__custom_name ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (string.Equals(this.__pbn__custom_name, value, StringComparison.Ordinal))
                    return;
                this.__pbn__custom_name = value;
                localizedStringToken.OnPropertyChanged(nameof(custom_name));
            }
        }

        public bool ShouldSerializecustom_name() => this.__pbn__custom_name != null;

        public void Resetcustom_name() => this.__pbn__custom_name = (string)null;

        [ProtoMember(28)]
        [System.ComponentModel.DefaultValue("")]
        public string custom_description
        {
            get => this.__pbn__custom_description ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (string.Equals(this.__pbn__custom_description, value, StringComparison.Ordinal))
                    return;
                this.__pbn__custom_description = value;
                localizedStringToken.OnPropertyChanged(nameof(custom_description));
            }
        }

        public bool ShouldSerializecustom_description() => this.__pbn__custom_description != null;

        public void Resetcustom_description() => this.__pbn__custom_description = (string)null;

        /// <summary>
        /// A 64-bit optional field under tag 29 that reads 0UL when unset.
        /// </summary>
        [ProtoMember(29)]
        public ulong career_uid
        {
            get => !this.__pbn__career_uid.HasValue ? 0UL : this.__pbn__career_uid.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__career_uid == value)
                    return;
                this.__pbn__career_uid = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(career_uid));
            }
        }

        public bool ShouldSerializecareer_uid() => this.__pbn__career_uid.HasValue;

        public void Resetcareer_uid() => this.__pbn__career_uid = new ulong?();

        /// <summary>
        /// memory_id and memory_string_hash under tags 30 and 31 follow the same nullable pattern.
        /// </summary>
        [ProtoMember(30)]
        public ulong memory_id
        {
            get => !this.__pbn__memory_id.HasValue ? 0UL : this.__pbn__memory_id.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__memory_id == value)
                    return;
                this.__pbn__memory_id = new ulong?(value);
                localizedStringToken.OnPropertyChanged(nameof(memory_id));
            }
        }

        public bool ShouldSerializememory_id() => this.__pbn__memory_id.HasValue;

        public void Resetmemory_id() => this.__pbn__memory_id = new ulong?();

        [ProtoMember(31)]
        public uint memory_string_hash
        {
            get => !this.__pbn__memory_string_hash.HasValue ? 0U : this.__pbn__memory_string_hash.Value;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (this.__pbn__memory_string_hash == value)
                    return;
                this.__pbn__memory_string_hash = new uint?(value);
                localizedStringToken.OnPropertyChanged(nameof(memory_string_hash));
            }
        }

        public bool ShouldSerializememory_string_hash() => this.__pbn__memory_string_hash.HasValue;

        public void Resetmemory_string_hash() => this.__pbn__memory_string_hash = new uint?();

        /// <summary>
        /// Stored verbatim under tag 32; the TokenType member RAW_TEXT is not tied to this field by
        /// any code here.
        /// </summary>
        [ProtoMember(32)]
        [System.ComponentModel.DefaultValue("")]
        public string raw_text
        {
            get => this.__pbn__raw_text ?? "";
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (string.Equals(this.__pbn__raw_text, value, StringComparison.Ordinal))
                    return;
                this.__pbn__raw_text = value;
                localizedStringToken.OnPropertyChanged(nameof(raw_text));
            }
        }

        public bool ShouldSerializeraw_text() => this.__pbn__raw_text != null;

        public void Resetraw_text() => this.__pbn__raw_text = (string)null;

        /// <summary>
        /// Like text_string it has no Reset; clearing it means assigning null, which does raise a
        /// change when a value was present.
        /// </summary>
        [ProtoMember(33)]
        public LocalizedDateAndTimeData date_and_time
        {
            get => this.dateAndTime;
            set
            {
                LocalizedStringToken localizedStringToken = this;
                if (object.Equals((object)this.dateAndTime, (object)value))
                    return;
                this.dateAndTime = value;
                localizedStringToken.OnPropertyChanged(nameof(date_and_time));
            }
        }

        /// <summary>
        /// Get-only and created with the instance, so it is never null. Adding or removing entries
        /// raises no OnPropertyChanged. protobuf-net fills a read-only list by adding to it, so an
        /// empty list writes no entries.
        /// </summary>
        [ProtoMember(34)]
        public List<LocalizedStringToken.SubTokenData> sim_list { get; } = new List<LocalizedStringToken.SubTokenData>();

        /// <summary>
        /// A nested message for sim_list entries. It carries a subset of the outer token's person
        /// fields under different tag numbers, so copying data between the two types must go member
        /// by member, never by tag.
        /// </summary>
        [ProtoContract]
        public class SubTokenData : BRADATOProtoBuf, IExtensible
        {
            /// <summary>
            /// The same null-means-unset rule as the outer class, over only this subset of fields,
            /// plus a separate extension object per entry.
            /// </summary>
            private IExtension __pbn__extensionData;
            private TokenType tokenType;
            private string __pbn__first_name;
            private string __pbn__last_name;
            private uint? __pbn__full_name_key;
            private bool? __pbn__is_female;
            private LocalizedStringToken.GenderFlags? __pbn__gender_flags;
            private string __pbn__packed_pronouns;
            private uint? __pbn__age_flags;

            /// <summary>
            /// Each SubTokenData keeps its own unknown fields, separate from those of the
            /// LocalizedStringToken that lists it.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

            /// <summary>
            /// Required like the outer type and typed with the outer TokenType enum; it is written
            /// even when INVALID and starts there.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public TokenType type
            {
                get => this.tokenType;
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    if (this.tokenType == value)
                        return;
                    this.tokenType = value;
                    subTokenData.OnPropertyChanged(nameof(type));
                }
            }

            /// <summary>
            /// Tag 2 here, while the outer first_name is tag 3.
            /// </summary>
            [ProtoMember(2)]
            [System.ComponentModel.DefaultValue("")]
            public string first_name
            {
                get => this.__pbn__first_name ?? "";
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    if (string.Equals(this.__pbn__first_name, value, StringComparison.Ordinal))
                        return;
                    this.__pbn__first_name = value;
                    subTokenData.OnPropertyChanged(nameof(first_name));
                }
            }

            /// <summary>
            /// Same convention as the outer class: true once any string, including "", has been
            /// assigned.
            /// </summary>
            public bool ShouldSerializefirst_name() => this.__pbn__first_name != null;

            public void Resetfirst_name() => this.__pbn__first_name = (string)null;

            [ProtoMember(3)]
            [System.ComponentModel.DefaultValue("")]
            public string last_name
            {
                // Tag 3 here, against tag 4 for the outer last_name; an unset value reads as "".
                get => this.__pbn__last_name ?? "";
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    if (string.Equals(this.__pbn__last_name, value, StringComparison.Ordinal))
                        return;
                    this.__pbn__last_name = value;
                    subTokenData.OnPropertyChanged(nameof(last_name));
                }
            }

            public bool ShouldSerializelast_name() => this.__pbn__last_name != null;

            public void Resetlast_name() => this.__pbn__last_name = (string)null;

            [ProtoMember(4)]
            public uint full_name_key
            {
                get => !this.__pbn__full_name_key.HasValue ? 0U : this.__pbn__full_name_key.Value;
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    // Compares the backing field, so 0 on an unset key is stored and written.
                    if (this.__pbn__full_name_key == value)
                        return;
                    this.__pbn__full_name_key = new uint?(value);
                    subTokenData.OnPropertyChanged(nameof(full_name_key));
                }
            }

            public bool ShouldSerializefull_name_key() => this.__pbn__full_name_key.HasValue;

            public void Resetfull_name_key() => this.__pbn__full_name_key = new uint?();

            /// <summary>
            /// Tag 5 here, against tag 6 outside; unset and false both read as false.
            /// </summary>
            [ProtoMember(5)]
            public bool is_female
            {
                get => this.__pbn__is_female.HasValue && this.__pbn__is_female.Value;
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    if (this.__pbn__is_female == value)
                        return;
                    this.__pbn__is_female = new bool?(value);
                    subTokenData.OnPropertyChanged(nameof(is_female));
                }
            }

            public bool ShouldSerializeis_female() => this.__pbn__is_female.HasValue;

            public void Resetis_female() => this.__pbn__is_female = new bool?();

            /// <summary>
            /// Tag 6 here, against tag 35 on the outer token, and it falls back to GENDER_NEUTRAL
            /// when unset.
            /// </summary>
            [ProtoMember(6)]
            [System.ComponentModel.DefaultValue(GenderFlags.GENDER_NEUTRAL)]
            public LocalizedStringToken.GenderFlags gender_flags
            {
                get
                {
                    return !this.__pbn__gender_flags.HasValue ? LocalizedStringToken.GenderFlags.GENDER_NEUTRAL : this.__pbn__gender_flags.Value;
                }
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    if (this.__pbn__gender_flags == value)
                        return;
                    this.__pbn__gender_flags = new LocalizedStringToken.GenderFlags?(value);
                    subTokenData.OnPropertyChanged(nameof(gender_flags));
                }
            }

            public bool ShouldSerializegender_flags() => this.__pbn__gender_flags.HasValue;

            public void Resetgender_flags() => this.__pbn__gender_flags = new LocalizedStringToken.GenderFlags?();

            /// <summary>
            /// Tag 7 here, against tag 36 outside; compared ordinally like every other string
            /// setter.
            /// </summary>
            [ProtoMember(7)]
            [System.ComponentModel.DefaultValue("")]
            public string packed_pronouns
            {
                get => this.__pbn__packed_pronouns ?? "";
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    if (string.Equals(this.__pbn__packed_pronouns, value, StringComparison.Ordinal))
                        return;
                    this.__pbn__packed_pronouns = value;
                    subTokenData.OnPropertyChanged(nameof(packed_pronouns));
                }
            }

            public bool ShouldSerializepacked_pronouns() => this.__pbn__packed_pronouns != null;

            public void Resetpacked_pronouns() => this.__pbn__packed_pronouns = (string)null;

            /// <summary>
            /// Tag 8 here, against tag 37 outside, and it reads 0U when unset.
            /// </summary>
            [ProtoMember(8)]
            public uint age_flags
            {
                get => !this.__pbn__age_flags.HasValue ? 0U : this.__pbn__age_flags.Value;
                set
                {
                    LocalizedStringToken.SubTokenData subTokenData = this;
                    if (this.__pbn__age_flags == value)
                        return;
                    this.__pbn__age_flags = new uint?(value);
                    subTokenData.OnPropertyChanged(nameof(age_flags));
                }
            }

            /// <summary>
            /// Only HasValue is tested, so an explicitly assigned 0 is written.
            /// </summary>
            public bool ShouldSerializeage_flags() => this.__pbn__age_flags.HasValue;

            /// <summary>
            /// Clears the field without notifying, as every Reset method in both classes does.
            /// </summary>
            public void Resetage_flags() => this.__pbn__age_flags = new uint?();
        }
    }
}
