/*
 * Defines a protobuf-net message in which each scalar field has a nullable backing field, so an
 * unset value and a stored default stay distinct and only stored values are written. Each getter
 * hides that difference by returning the type's default. The ShouldSerialize method reports
 * presence to the serializer, and the Reset method returns the field to unset. Setters ignore
 * equal values and otherwise store the value and call OnPropertyChanged. Message-typed and byte
 * fields are plain references that are left unwritten while null, and fields read from a save that
 * the class does not declare are kept and written back.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using Buffer = System.Buffer;
using Stream = System.IO.Stream;
using StreamingContextStates = System.Runtime.Serialization.StreamingContextStates;
using static System.Math;
using EA.Draneto.Network;
using EA.Draneto.Persistence;
using DRASANEX.Draneto.Persistence;
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Each value is identified on the wire by its ProtoMember number, not by the property name or
    /// where it is declared. Changing a number or a DataFormat stops saves written earlier from
    /// reading back as they were.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class MannequinSimData : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Hands protobuf-net the store for undeclared fields, creating it only when
        /// createIfMissing is true. The explicit interface implementation keeps it off the type's
        /// public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        /// <summary>
        /// Stays null until a save with undeclared field numbers is read. From then on it carries
        /// those bytes, so a later save does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// FixedSize makes this a fixed64 field, so every id takes eight bytes whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mannequin_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong mannequin_id
        {
            // Reads 0 both when unset and when 0 was stored. Only ShouldSerializemannequin_id
            // tells the two apart.
            get => __pbn__mannequin_id ?? default;
            set
            {
                // Compares the backing field. Assigning 0 to an unset id stores it, including a 0
                // read from a save, so it is written. Every numeric field below follows the same
                // rule.
                if (__pbn__mannequin_id == value)
                    return;
                __pbn__mannequin_id = value;
                OnPropertyChanged(nameof(mannequin_id));
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and calls it before writing field 1. A null
        /// backing field leaves the field out of the output entirely.
        /// </summary>
        public bool ShouldSerializemannequin_id() => __pbn__mannequin_id != null;
        /// <summary>
        /// Clears presence without calling OnPropertyChanged, so a stored 5 silently becomes a
        /// getter result of 0.
        /// </summary>
        public void Resetmannequin_id() => __pbn__mannequin_id = null;
        private ulong? __pbn__mannequin_id;

        /// <summary>
        /// TwosComplement here is plain varint encoding: values below 128 take one byte, and 300
        /// takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint gender
        {
            get => __pbn__gender ?? default;
            set
            {
                // The lifted uint? comparison is false while the field is null, so the first
                // assignment always stores. With 3 stored, assigning 3 returns early and raises
                // nothing, while assigning 4 stores and notifies.
                if (__pbn__gender == value)
                    return;
                __pbn__gender = value;
                OnPropertyChanged(nameof(gender));
            }
        }
        public bool ShouldSerializegender() => __pbn__gender != null;
        public void Resetgender() => __pbn__gender = null;
        private uint? __pbn__gender;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint age
        {
            get => __pbn__age ?? default;
            set
            {
                if (__pbn__age == value)
                    return;
                __pbn__age = value;
                OnPropertyChanged(nameof(age));
            }
        }
        public bool ShouldSerializeage() => __pbn__age != null;
        public void Resetage() => __pbn__age = null;
        private uint? __pbn__age;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"extended_species", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint extended_species
        {
            get => __pbn__extended_species ?? default;
            set
            {
                if (__pbn__extended_species == value)
                    return;
                __pbn__extended_species = value;
                OnPropertyChanged(nameof(extended_species));
            }
        }
        public bool ShouldSerializeextended_species() => __pbn__extended_species != null;
        public void Resetextended_species() => __pbn__extended_species = null;
        private uint? __pbn__extended_species;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"physique", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string physique
        {
            // The fallback is the empty string, so the getter never returns null, even after
            // Resetphysique.
            get => __pbn__physique ?? "";
            set
            {
                // Compares the backing field. Assigning "" to an unset value stores it and makes
                // ShouldSerialize true. null clears it.
                if (string.Equals(__pbn__physique, value, global::System.StringComparison.Ordinal))
                    return;
                __pbn__physique = value;
                OnPropertyChanged(nameof(physique));
            }
        }
        public bool ShouldSerializephysique() => __pbn__physique != null;
        public void Resetphysique() => __pbn__physique = null;
        private string __pbn__physique;
        /// <summary>
        /// There is no ShouldSerialize or Reset pair here. Presence is the reference itself, and
        /// assigning null is how the field is cleared.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"facial_attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] facial_attributes
        {
            // Returns the stored array itself, so callers share it with this object.
            get => __pbn__facial_attributes;
            set
            {
                // object.Equals on arrays compares references. A new array with identical bytes
                // still counts as a change, while editing the stored array in place raises
                // nothing.
                if (object.Equals(facial_attributes, value))
                    return;
                __pbn__facial_attributes = value;
                OnPropertyChanged(nameof(facial_attributes));
            }
        }
        public bool ShouldSerializefacial_attributes() => __pbn__facial_attributes != null;
        public void Resetfacial_attributes() => __pbn__facial_attributes = null;
        private byte[] __pbn__facial_attributes;
        /// <summary>
        /// Unlike mannequin_id, this ulong is a varint: small values are short, but any value at or
        /// above 2^63 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"skin_tone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong skin_tone
        {
            get => __pbn__skin_tone ?? default;
            set
            {
                if (__pbn__skin_tone == value)
                    return;
                __pbn__skin_tone = value;
                OnPropertyChanged(nameof(skin_tone));
            }
        }
        public bool ShouldSerializeskin_tone() => __pbn__skin_tone != null;
        public void Resetskin_tone() => __pbn__skin_tone = null;
        private ulong? __pbn__skin_tone;
        /// <summary>
        /// Held by reference. When both sides are non-null and distinct, object.Equals defers to
        /// OutfitList's own Equals. Edits made inside the stored instance call nothing here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"outfits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OutfitList outfits
        {
            get => __pbn__outfits;
            set
            {
                if (object.Equals(outfits, value))
                    return;
                __pbn__outfits = value;
                OnPropertyChanged(nameof(outfits));
            }
        }
        private OutfitList __pbn__outfits;
        /// <summary>
        /// The current and previous type and index values are four independent fields. Each setter
        /// notifies only for its own name, so updating both halves of a pair produces two separate
        /// calls.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"current_outfit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint current_outfit_type
        {
            get => __pbn__current_outfit_type ?? default;
            set
            {
                if (__pbn__current_outfit_type == value)
                    return;
                __pbn__current_outfit_type = value;
                OnPropertyChanged(nameof(current_outfit_type));
            }
        }
        public bool ShouldSerializecurrent_outfit_type() => __pbn__current_outfit_type != null;
        public void Resetcurrent_outfit_type() => __pbn__current_outfit_type = null;
        private uint? __pbn__current_outfit_type;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"current_outfit_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint current_outfit_index
        {
            get => __pbn__current_outfit_index ?? default;
            set
            {
                if (__pbn__current_outfit_index == value)
                    return;
                __pbn__current_outfit_index = value;
                OnPropertyChanged(nameof(current_outfit_index));
            }
        }
        public bool ShouldSerializecurrent_outfit_index() => __pbn__current_outfit_index != null;
        public void Resetcurrent_outfit_index() => __pbn__current_outfit_index = null;
        private uint? __pbn__current_outfit_index;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"previous_outfit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint previous_outfit_type
        {
            get => __pbn__previous_outfit_type ?? default;
            set
            {
                if (__pbn__previous_outfit_type == value)
                    return;
                __pbn__previous_outfit_type = value;
                OnPropertyChanged(nameof(previous_outfit_type));
            }
        }
        public bool ShouldSerializeprevious_outfit_type() => __pbn__previous_outfit_type != null;
        public void Resetprevious_outfit_type() => __pbn__previous_outfit_type = null;
        private uint? __pbn__previous_outfit_type;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"previous_outfit_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint previous_outfit_index
        {
            get => __pbn__previous_outfit_index ?? default;
            set
            {
                if (__pbn__previous_outfit_index == value)
                    return;
                __pbn__previous_outfit_index = value;
                OnPropertyChanged(nameof(previous_outfit_index));
            }
        }
        public bool ShouldSerializeprevious_outfit_index() => __pbn__previous_outfit_index != null;
        public void Resetprevious_outfit_index() => __pbn__previous_outfit_index = null;
        private uint? __pbn__previous_outfit_index;
        /// <summary>
        /// A fixed64 field like mannequin_id, while world_id is a varint uint; the two wire formats
        /// are not interchangeable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"zone_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? default;
            set
            {
                if (__pbn__zone_id == value)
                    return;
                __pbn__zone_id = value;
                OnPropertyChanged(nameof(zone_id));
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"world_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint world_id
        {
            get => __pbn__world_id ?? default;
            set
            {
                if (__pbn__world_id == value)
                    return;
                __pbn__world_id = value;
                OnPropertyChanged(nameof(world_id));
            }
        }
        public bool ShouldSerializeworld_id() => __pbn__world_id != null;
        public void Resetworld_id() => __pbn__world_id = null;
        private uint? __pbn__world_id;
        /// <summary>
        /// A nested message with no presence pair of its own, left unwritten while null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"animation_pose", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRASANEX.Draneto.Network.AnimationStateRequest animation_pose
        {
            get => __pbn__animation_pose;
            set
            {
                if (object.Equals(animation_pose, value))
                    return;
                __pbn__animation_pose = value;
                OnPropertyChanged(nameof(animation_pose));
            }
        }
        private DRASANEX.Draneto.Network.AnimationStateRequest __pbn__animation_pose;
        /// <summary>
        /// FixedSize makes this a four-byte fixed32 float.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"skin_tone_val_shift", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float skin_tone_val_shift
        {
            get => __pbn__skin_tone_val_shift ?? default;
            set
            {
                // Float comparison has two edge cases. Assigning NaN never matches a stored NaN,
                // so it stores and notifies every time. Assigning -0.0 over a stored 0.0 counts as
                // equal and is ignored.
                if (__pbn__skin_tone_val_shift == value)
                    return;
                __pbn__skin_tone_val_shift = value;
                OnPropertyChanged(nameof(skin_tone_val_shift));
            }
        }
        public bool ShouldSerializeskin_tone_val_shift() => __pbn__skin_tone_val_shift != null;
        public void Resetskin_tone_val_shift() => __pbn__skin_tone_val_shift = null;
        private float? __pbn__skin_tone_val_shift;
    }
}
