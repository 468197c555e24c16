/*
 * Holds one skill row as a protobuf message with a required fixed-width 64-bit id, an optional
 * count whose presence is tracked apart from its value, and a tooltip. Each setter returns early
 * on an equal value and otherwise stores it and raises a change notification through the base
 * class.
 */
using System;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SimPickerSkillRowData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Keeps fields not declared here so they survive a read-then-write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__skill_id;
        /// <summary>
        /// FixedSize writes eight bytes rather than a varint, and IsRequired writes the id even
        /// when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong skill_id
        {
            get => __pbn__skill_id;
            set
            {
                if (__pbn__skill_id == value) return;

                __pbn__skill_id = value;
                OnPropertyChanged(nameof(skill_id));
            }
        }

        private uint? __pbn__current_points;
        [global::ProtoBuf.ProtoMember(2)]
        public uint current_points
        {
            get => __pbn__current_points ?? default;
            set
            {
                // Comparing the backing field keeps an unset value apart from 0, so assigning 0 to
                // an unset field stores it, is serialized and raises a change notification.
                if (__pbn__current_points == value) return;

                __pbn__current_points = value;
                OnPropertyChanged(nameof(current_points));
            }
        }
        /// <summary>
        /// Field 2 is written only after a set, even a set of 0.
        /// </summary>
        public bool ShouldSerializecurrent_points() => __pbn__current_points != null;
        /// <summary>
        /// For uint? default is null, so this clears presence rather than storing 0.
        /// </summary>
        public void Resetcurrent_points() => __pbn__current_points = default;

        private LocalizedString __pbn__tooltip;
        [global::ProtoBuf.ProtoMember(3)]
        public LocalizedString tooltip
        {
            get => __pbn__tooltip;
            set
            {
                // object.Equals treats two nulls as equal and a single null as unequal.
                if (object.Equals(__pbn__tooltip, value)) return;

                __pbn__tooltip = value;
                OnPropertyChanged(nameof(tooltip));
            }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
