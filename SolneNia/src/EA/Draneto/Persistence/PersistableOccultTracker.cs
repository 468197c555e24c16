/*
 * Defines a protobuf-net message with three scalar values, a flag whose unset state reads true,
 * and a repeated list of nested OccultSimData messages, and attaches it to
 * PersistenceMaster.PersistableData as extension field 21033. Scalars use nullable backing fields:
 * getters return a default when unset, ShouldSerialize methods report presence to the serializer,
 * and Reset methods clear it without notification. Setters store and call OnPropertyChanged only
 * on a change. The lists are get-only, and adding or removing items calls no setter. OccultSimData
 * repeats the same pattern for each entry's appearance, voice and tattoo values.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using DRASANEX.Draneto.Persistence;
using Buffer = System.Buffer;
using Stream = System.IO.Stream;
using StreamingContextStates = System.Runtime.Serialization.StreamingContextStates;
using static System.Math;
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Values are matched on the wire by ProtoMember number, not by source order.
    /// pending_occult_type is declared before occult_sim_infos but keeps number 4.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class PersistableOccultTracker : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        /// <summary>
        /// Holds fields from a save that this class does not declare, so they are written again on
        /// the next save instead of being lost.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"occult_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint occult_types
        {
            // Reads 0 for unset and for a stored 0 alike. ShouldSerializeoccult_types is the only
            // way to tell them apart.
            get => __pbn__occult_types ?? default;
            set
            {
                // The getter reports 0 when unset, but assigning 0 to an unset field stores it, so
                // it is written. This includes a 0 read from a save, since deserialization uses
                // this setter. Use Reset to clear a stored value.
                if (__pbn__occult_types == value)
                    return;
                __pbn__occult_types = value;
                OnPropertyChanged(nameof(occult_types));
            }
        }
        public bool ShouldSerializeoccult_types() => __pbn__occult_types != null;
        /// <summary>
        /// Clears the field without calling OnPropertyChanged, so the getter can drop from a stored
        /// value to 0 without any notification.
        /// </summary>
        public void Resetoccult_types() => __pbn__occult_types = null;
        private uint? __pbn__occult_types;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"current_occult_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint current_occult_types
        {
            get => __pbn__current_occult_types ?? default;
            set
            {
                // With 2 stored, assigning 2 changes nothing and raises nothing; assigning 6
                // stores 6 and notifies once.
                if (__pbn__current_occult_types == value)
                    return;
                __pbn__current_occult_types = value;
                OnPropertyChanged(nameof(current_occult_types));
            }
        }
        public bool ShouldSerializecurrent_occult_types() => __pbn__current_occult_types != null;
        public void Resetcurrent_occult_types() => __pbn__current_occult_types = null;
        private uint? __pbn__current_occult_types;
        /// <summary>
        /// None of these setters or Reset methods touches the other two occult values. The three
        /// are stored, notified and serialized independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pending_occult_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint pending_occult_type
        {
            get => __pbn__pending_occult_type ?? default;
            set
            {
                if (__pbn__pending_occult_type == value)
                    return;
                __pbn__pending_occult_type = value;
                OnPropertyChanged(nameof(pending_occult_type));
            }
        }
        public bool ShouldSerializepending_occult_type() => __pbn__pending_occult_type != null;
        public void Resetpending_occult_type() => __pbn__pending_occult_type = null;
        private uint? __pbn__pending_occult_type;

        /// <summary>
        /// Created with the object and has no setter, so it is not null. An empty list writes no
        /// bytes. Reading a save into an instance that already has entries appends to them rather
        /// than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"occult_sim_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<EA.Draneto.Persistence.PersistableOccultTracker.OccultSimData> occult_sim_infos { get; } = new System.Collections.Generic.List<EA.Draneto.Persistence.PersistableOccultTracker.OccultSimData>();

        /// <summary>
        /// Absent means true, not false. Assigning true or false to an unset field stores it, so it
        /// is written. DefaultValue(true) gives protobuf-net the same default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"occult_form_available")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool occult_form_available
        {
            get => __pbn__occult_form_available ?? true;
            set
            {
                if (__pbn__occult_form_available == value)
                    return;
                __pbn__occult_form_available = value;
                OnPropertyChanged(nameof(occult_form_available));
            }
        }
        public bool ShouldSerializeoccult_form_available() => __pbn__occult_form_available != null;
        /// <summary>
        /// Clears the stored value without notifying, so a stored false silently turns back into
        /// true at the getter.
        /// </summary>
        public void Resetoccult_form_available() => __pbn__occult_form_available = null;
        private bool? __pbn__occult_form_available;

    
        /// <summary>
        /// One element of occult_sim_infos. Its field numbers are scoped to this message alone, and
        /// it carries its own store for undeclared fields.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public class OccultSimData : BRADATOProtoBuf, ProtoBuf.IExtensible
        {
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            /// <summary>
            /// Keeps undeclared fields for this entry only, separate from the outer tracker's
            /// store.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"occult_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint occult_type
            {
                get => __pbn__occult_type ?? default;
                set
                {
                    if (__pbn__occult_type == value)
                        return;
                    __pbn__occult_type = value;
                    OnPropertyChanged(nameof(occult_type));
                }
            }
            public bool ShouldSerializeoccult_type() => __pbn__occult_type != null;
            public void Resetoccult_type() => __pbn__occult_type = null;
            private uint? __pbn__occult_type;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"physique", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string physique
            {
                // Falls back to the empty string, never null, so callers need no null check on the
                // result.
                get => __pbn__physique ?? "";
                set
                {
                    // This compares the backing field, not the getter. Assigning "" to an unset
                    // physique stores "" and makes ShouldSerialize true, although the getter reads
                    // "" either way. Assigning null clears it.
                    if (string.Equals(__pbn__physique, value, global::System.StringComparison.Ordinal))
                        return;
                    __pbn__physique = value;
                    OnPropertyChanged(nameof(physique));
                }
            }
            public bool ShouldSerializephysique() => __pbn__physique != null;
            public void Resetphysique() => __pbn__physique = null;
            private string __pbn__physique;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"facial_attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] facial_attributes
            {
                get => __pbn__facial_attributes;
                set
                {
                    // A reference comparison: a new array with the same bytes counts as a change,
                    // and in-place edits of the stored array raise nothing.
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
            /// FixedSize stores the pitch as a four-byte fixed32 float.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"voice_pitch", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float voice_pitch
            {
                get => __pbn__voice_pitch ?? default;
                set
                {
                    // Assigning NaN never equals a stored NaN, so it stores and notifies each
                    // time. -0.0 over a stored 0.0 is ignored as equal.
                    if (__pbn__voice_pitch == value)
                        return;
                    __pbn__voice_pitch = value;
                    OnPropertyChanged(nameof(voice_pitch));
                }
            }
            public bool ShouldSerializevoice_pitch() => __pbn__voice_pitch != null;
            public void Resetvoice_pitch() => __pbn__voice_pitch = null;
            private float? __pbn__voice_pitch;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"voice_actor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint voice_actor
            {
                get => __pbn__voice_actor ?? default;
                set
                {
                    if (__pbn__voice_actor == value)
                        return;
                    __pbn__voice_actor = value;
                    OnPropertyChanged(nameof(voice_actor));
                }
            }
            public bool ShouldSerializevoice_actor() => __pbn__voice_actor != null;
            public void Resetvoice_actor() => __pbn__voice_actor = null;
            private uint? __pbn__voice_actor;
            /// <summary>
            /// A ulong varint, so values past the uint range of voice_actor still fit. For example,
            /// 4294967296 takes five bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"voice_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong voice_effect
            {
                get => __pbn__voice_effect ?? default;
                set
                {
                    if (__pbn__voice_effect == value)
                        return;
                    __pbn__voice_effect = value;
                    OnPropertyChanged(nameof(voice_effect));
                }
            }
            public bool ShouldSerializevoice_effect() => __pbn__voice_effect != null;
            public void Resetvoice_effect() => __pbn__voice_effect = null;
            private ulong? __pbn__voice_effect;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"skin_tone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            /// A nested message held by reference, with no presence pair. It is not written while
            /// null, and the setter defers to GeneticData's Equals when both sides are non-null and
            /// distinct.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"genetic_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public GeneticData genetic_data
            {
                get => __pbn__genetic_data;
                set
                {
                    if (object.Equals(genetic_data, value))
                        return;
                    __pbn__genetic_data = value;
                    OnPropertyChanged(nameof(genetic_data));
                }
            }
            private GeneticData __pbn__genetic_data;
            /// <summary>
            /// Stored and compared as one whole uint. Changing a single bit means assigning the
            /// full new value, which notifies once.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint flags
            {
                get => __pbn__flags ?? default;
                set
                {
                    if (__pbn__flags == value)
                        return;
                    __pbn__flags = value;
                    OnPropertyChanged(nameof(flags));
                }
            }
            public bool ShouldSerializeflags() => __pbn__flags != null;
            public void Resetflags() => __pbn__flags = null;
            private uint? __pbn__flags;
            [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"outfits", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public OutfitList outfits
            {
                get => __pbn__outfits;
                set
                {
                    // Compares references, or OutfitList's Equals, so edits inside the stored
                    // OutfitList call nothing on this entry.
                    if (object.Equals(outfits, value))
                        return;
                    __pbn__outfits = value;
                    OnPropertyChanged(nameof(outfits));
                }
            }
            private OutfitList __pbn__outfits;
            [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"skin_tone_val_shift", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float skin_tone_val_shift
            {
                get => __pbn__skin_tone_val_shift ?? default;
                set
                {
                    // The same float rules as voice_pitch apply: NaN always counts as a change,
                    // and -0.0 against 0.0 does not.
                    if (__pbn__skin_tone_val_shift == value)
                        return;
                    __pbn__skin_tone_val_shift = value;
                    OnPropertyChanged(nameof(skin_tone_val_shift));
                }
            }
            public bool ShouldSerializeskin_tone_val_shift() => __pbn__skin_tone_val_shift != null;
            public void Resetskin_tone_val_shift() => __pbn__skin_tone_val_shift = null;
            private float? __pbn__skin_tone_val_shift;

            /// <summary>
            /// Like occult_sim_infos, these two lists are get-only and not null. Their contents
            /// change without any OnPropertyChanged call, and reading into a filled entry appends.
            /// </summary>
            [global::ProtoBuf.ProtoMember(23, Name = @"parts_custom_tattoos", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public System.Collections.Generic.List<SimPartCustomTattooData> parts_custom_tattoos { get; } = new System.Collections.Generic.List<SimPartCustomTattooData>();

            [global::ProtoBuf.ProtoMember(24, Name = @"parts_creator_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public System.Collections.Generic.List<SimPartCreatorData> parts_creator_data { get; } = new System.Collections.Generic.List<SimPartCreatorData>();

        }

        /// <summary>
        /// Reads and writes this tracker as extension field 21033 of PersistableData. The royalty
        /// and mannequin trackers use 21032 and 21034, so each type keeps its own number.
        /// </summary>
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null obj. Otherwise it casts to IExtensible, which throws
            /// InvalidCastException if PersistableData does not implement that interface.
            /// </summary>
            public static EA.Draneto.Persistence.PersistableOccultTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj == null ? null : global::ProtoBuf.Extensible.GetValue<EA.Draneto.Persistence.PersistableOccultTracker>((global::ProtoBuf.IExtensible)obj, 21033);
            /// <summary>
            /// Appends another occurrence of field 21033 instead of replacing earlier ones, so
            /// calling it twice leaves two on the wire.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, EA.Draneto.Persistence.PersistableOccultTracker value) => global::ProtoBuf.Extensible.AppendValue<EA.Draneto.Persistence.PersistableOccultTracker>((global::ProtoBuf.IExtensible)obj, 21033, value);
        }
    }
}
