/*
 * Describes one procedural animation control as a protobuf-net message: numeric identifiers, a
 * control type, a terrain alignment flag, a dimensions vector, and string names for sound and
 * effect cues. Numeric, boolean and enum fields keep nullable backing fields and string fields use
 * null, so each ShouldSerialize method reports whether its member was ever assigned. Getters fall
 * back to 0, false, UNKNOWN or "". Reset methods return a member to unset without calling
 * OnPropertyChanged, and setters call it only when the stored value changes. dimensions alone has
 * no ShouldSerialize or Reset pair.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ProceduralControl : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Presence, not the value, decides whether field 1 is written.
        /// </summary>
        private uint? __pbn__control_id;
        private ProceduralControl.ProceduralControlType? __pbn__control_type;
        /// <summary>
        /// joint_name_hash, reference_joint_name_hash and vfx_joint_name_hash share one pattern:
        /// unset reads as 0, so a 0 from the getter does not show whether the field was sent.
        /// </summary>
        private uint? __pbn__joint_name_hash;
        private uint? __pbn__reference_joint_name_hash;
        private bool? __pbn__enable_terrain_alignment;
        private string __pbn__bump_sound_name;
        /// <summary>
        /// No presence flag: whatever dimensions holds is what the serializer sees.
        /// </summary>
        private Vector3 __pbn__dimensions;
        private string __pbn__start_vfx;
        private string __pbn__stop_vfx;
        private string __pbn__start_sound;
        private string __pbn__loop_sound;
        private string __pbn__stop_sound;
        private uint? __pbn__vfx_joint_name_hash;
        private float? __pbn__effect_speed_threshold;
        private uint? __pbn__jaw_flap_override;

        [ProtoMember(1)]
        public uint control_id
        {
            get => this.__pbn__control_id.GetValueOrDefault();
            set
            {
                // The check reads the backing field, so assigning 0 while unset stores it. Readers
                // see 0 either way.
                if (__pbn__control_id == value)
                    return;
                this.__pbn__control_id = new uint?(value);
                OnPropertyChanged("control_id");
            }
        }

        public bool ShouldSerializecontrol_id() => this.__pbn__control_id.HasValue;

        /// <summary>
        /// Returns control_id to unset. The getter still reads 0, field 1 is left out on write, and
        /// OnPropertyChanged is not called.
        /// </summary>
        public void Resetcontrol_id() => this.__pbn__control_id = new uint?();

        [ProtoMember(2)]
        [DefaultValue(ProceduralControl.ProceduralControlType.UNKNOWN)]
        public ProceduralControl.ProceduralControlType control_type
        {
            // Unset reads as UNKNOWN, the first enum member and so 0, matching the DefaultValue
            // attribute.
            get => this.__pbn__control_type.GetValueOrDefault();
            set
            {
                // Assigning UNKNOWN to an unset field stores it, so field 2 is then written even
                // though the getter result is unchanged.
                if (__pbn__control_type == value)
                    return;
                this.__pbn__control_type = new ProceduralControl.ProceduralControlType?(value);
                OnPropertyChanged("control_type");
            }
        }

        public bool ShouldSerializecontrol_type() => this.__pbn__control_type.HasValue;

        /// <summary>
        /// After reset, control_type reads UNKNOWN and field 2 is omitted.
        /// </summary>
        public void Resetcontrol_type() => this.__pbn__control_type = new ProceduralControl.ProceduralControlType?();

        [ProtoMember(3)]
        public uint joint_name_hash
        {
            get => this.__pbn__joint_name_hash.GetValueOrDefault();
            set
            {
                // The first assignment always stores, because a null field never equals a uint.
                if (__pbn__joint_name_hash == value)
                    return;
                this.__pbn__joint_name_hash = new uint?(value);
                OnPropertyChanged("joint_name_hash");
            }
        }

        public bool ShouldSerializejoint_name_hash() => this.__pbn__joint_name_hash.HasValue;

        public void Resetjoint_name_hash() => this.__pbn__joint_name_hash = new uint?();

        [ProtoMember(4)]
        public uint reference_joint_name_hash
        {
            get => this.__pbn__reference_joint_name_hash.GetValueOrDefault();
            set
            {
                if (__pbn__reference_joint_name_hash == value)
                    return;
                this.__pbn__reference_joint_name_hash = new uint?(value);
                OnPropertyChanged("reference_joint_name_hash");
            }
        }

        public bool ShouldSerializereference_joint_name_hash() => this.__pbn__reference_joint_name_hash.HasValue;

        public void Resetreference_joint_name_hash() => this.__pbn__reference_joint_name_hash = new uint?();

        [ProtoMember(5)]
        public bool enable_terrain_alignment
        {
            // Unset reads as false; ShouldSerializeenable_terrain_alignment tells that apart from
            // an explicit false.
            get => this.__pbn__enable_terrain_alignment.GetValueOrDefault();
            set
            {
                // Assigning false while unset stores it, so false is serialized.
                if (__pbn__enable_terrain_alignment == value)
                    return;
                this.__pbn__enable_terrain_alignment = new bool?(value);
                OnPropertyChanged("enable_terrain_alignment");
            }
        }

        public bool ShouldSerializeenable_terrain_alignment() => this.__pbn__enable_terrain_alignment.HasValue;

        public void Resetenable_terrain_alignment() => this.__pbn__enable_terrain_alignment = new bool?();

        [ProtoMember(6)]
        [DefaultValue("")]
        public string bump_sound_name
        {
            // Null maps to "" for readers, but ShouldSerializebump_sound_name stays false until a
            // non-null string is assigned.
            get => this.__pbn__bump_sound_name ?? "";
            set
            {
                // Ordinal comparison is case-sensitive, so "A" replacing "a" counts as a change
                // and notifies. Null and "" also differ here, so assigning "" to an unset field
                // stores it.
                if (System.StringComparer.Ordinal.Equals(this.__pbn__bump_sound_name, value))
                    return;
                this.__pbn__bump_sound_name = value;
                OnPropertyChanged("bump_sound_name");
            }
        }

        public bool ShouldSerializebump_sound_name() => this.__pbn__bump_sound_name != null;

        public void Resetbump_sound_name() => this.__pbn__bump_sound_name = (string)null;

        [ProtoMember(7)]
        public Vector3 dimensions
        {
            get => this.__pbn__dimensions;
            set
            {
                // object.Equals is true when both values are null or the same reference, false
                // when only one is null, and otherwise defers to the value's own Equals.
                if (object.Equals((object)this.__pbn__dimensions, (object)value))
                    return;
                this.__pbn__dimensions = value;
                OnPropertyChanged("dimensions");
            }
        }

        [ProtoMember(8)]
        [DefaultValue("")]
        public string start_vfx
        {
            // start_vfx, stop_vfx, start_sound, loop_sound and stop_sound follow the same
            // null-versus-"" rule as bump_sound_name.
            get => this.__pbn__start_vfx ?? "";
            set
            {
                if (System.StringComparer.Ordinal.Equals(this.__pbn__start_vfx, value))
                    return;
                this.__pbn__start_vfx = value;
                OnPropertyChanged("start_vfx");
            }
        }

        /// <summary>
        /// Also true for "", so an explicitly empty string is still written; use Resetstart_vfx to
        /// omit it.
        /// </summary>
        public bool ShouldSerializestart_vfx() => this.__pbn__start_vfx != null;

        public void Resetstart_vfx() => this.__pbn__start_vfx = (string)null;

        [ProtoMember(9)]
        [DefaultValue("")]
        public string stop_vfx
        {
            get => this.__pbn__stop_vfx ?? "";
            set
            {
                if (System.StringComparer.Ordinal.Equals(this.__pbn__stop_vfx, value))
                    return;
                this.__pbn__stop_vfx = value;
                OnPropertyChanged("stop_vfx");
            }
        }

        public bool ShouldSerializestop_vfx() => this.__pbn__stop_vfx != null;

        public void Resetstop_vfx() => this.__pbn__stop_vfx = (string)null;

        [ProtoMember(10)]
        [DefaultValue("")]
        public string start_sound
        {
            get => this.__pbn__start_sound ?? "";
            set
            {
                // Assigning null to a stored string clears presence and still calls
                // OnPropertyChanged, unlike Resetstart_sound.
                if (System.StringComparer.Ordinal.Equals(this.__pbn__start_sound, value))
                    return;
                this.__pbn__start_sound = value;
                OnPropertyChanged("start_sound");
            }
        }

        public bool ShouldSerializestart_sound() => this.__pbn__start_sound != null;

        public void Resetstart_sound() => this.__pbn__start_sound = (string)null;

        [ProtoMember(11)]
        [DefaultValue("")]
        public string loop_sound
        {
            get => this.__pbn__loop_sound ?? "";
            set
            {
                // The setter neither trims nor validates, so any non-null string, including
                // whitespace, is stored and serialized.
                if (System.StringComparer.Ordinal.Equals(this.__pbn__loop_sound, value))
                    return;
                this.__pbn__loop_sound = value;
                OnPropertyChanged("loop_sound");
            }
        }

        public bool ShouldSerializeloop_sound() => this.__pbn__loop_sound != null;

        public void Resetloop_sound() => this.__pbn__loop_sound = (string)null;

        [ProtoMember(12)]
        [DefaultValue("")]
        public string stop_sound
        {
            get => this.__pbn__stop_sound ?? "";
            set
            {
                if (System.StringComparer.Ordinal.Equals(this.__pbn__stop_sound, value))
                    return;
                this.__pbn__stop_sound = value;
                OnPropertyChanged("stop_sound");
            }
        }

        public bool ShouldSerializestop_sound() => this.__pbn__stop_sound != null;

        public void Resetstop_sound() => this.__pbn__stop_sound = (string)null;

        [ProtoMember(13)]
        public uint vfx_joint_name_hash
        {
            // Same 0 fallback as the other uint fields; assigning 0 while unset makes field 13
            // serialize.
            get => this.__pbn__vfx_joint_name_hash.GetValueOrDefault();
            set
            {
                if (__pbn__vfx_joint_name_hash == value)
                    return;
                this.__pbn__vfx_joint_name_hash = new uint?(value);
                OnPropertyChanged("vfx_joint_name_hash");
            }
        }

        public bool ShouldSerializevfx_joint_name_hash() => this.__pbn__vfx_joint_name_hash.HasValue;

        public void Resetvfx_joint_name_hash() => this.__pbn__vfx_joint_name_hash = new uint?();

        [ProtoMember(14)]
        public float effect_speed_threshold
        {
            // Unset reads as 0, and assigning 0 while unset stores it and makes field 14
            // serialize.
            get => this.__pbn__effect_speed_threshold.GetValueOrDefault();
            set
            {
                // Plain float equality: -0 over 0 is no change, and NaN always counts as a change.
                if (__pbn__effect_speed_threshold == value)
                    return;
                this.__pbn__effect_speed_threshold = new float?(value);
                OnPropertyChanged("effect_speed_threshold");
            }
        }

        public bool ShouldSerializeeffect_speed_threshold() => this.__pbn__effect_speed_threshold.HasValue;

        public void Reseteffect_speed_threshold() => this.__pbn__effect_speed_threshold = new float?();

        /// <summary>
        /// An unset override reads as 0. Assigning 0 while unset stores it.
        /// </summary>
        [ProtoMember(15)]
        public uint jaw_flap_override
        {
            get => this.__pbn__jaw_flap_override.GetValueOrDefault();
            set
            {
                if (__pbn__jaw_flap_override == value)
                    return;
                this.__pbn__jaw_flap_override = new uint?(value);
                OnPropertyChanged("jaw_flap_override");
            }
        }

        /// <summary>
        /// Same presence rule as the other numeric fields: true once assigned, including 0.
        /// </summary>
        public bool ShouldSerializejaw_flap_override() => this.__pbn__jaw_flap_override.HasValue;

        public void Resetjaw_flap_override() => this.__pbn__jaw_flap_override = new uint?();

        IExtension IExtensible.GetExtensionObject(
          bool createIfMissing)
        {
            // Returns the existing extension object, or null when none exists and createIfMissing
            // is false. With true, it creates one and stores it in __pbn__extensionData.
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Members are numbered from 0 in order: UNKNOWN 0, WHEEL 1, SPHERE_WHEEL 2, SKATE 3,
        /// LIP_SYNC 4. Those numbers go on the wire, so inserting a member shifts the values of
        /// later ones.
        /// </summary>
        [ProtoContract]
        public enum ProceduralControlType
        {
            UNKNOWN,
            WHEEL,
            SPHERE_WHEEL,
            SKATE,
            LIP_SYNC,
        }
    }
}
