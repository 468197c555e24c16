/*
 * Carries a request to move a household into a zone: a required fixed-size zone_id, an optional
 * household id and sim count, and a repeated list of zone ids. The optional scalars are written
 * only after assignment, as their ShouldSerialize methods report to protobuf-net, while zone_id is
 * written every time.
 */
using System;
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class MoveHouseholdIntoLotFromGallery : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _zone_id;
        /// <summary>
        /// Fixed 64-bit encoding uses eight bytes for any value, and IsRequired means the field is
        /// written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => _zone_id;
            set
            {
                var self = this;
                if (zone_id == value) return;
                _zone_id = value;
                self.OnPropertyChanged(nameof(zone_id));
            }
        }

        /// <summary>
        /// Optional and varint-encoded, unlike zone_id. Assigning 0 while unset stores it.
        /// </summary>
        private ulong? __pbn__household_id;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong household_id
        {
            get => __pbn__household_id ?? default;
            set
            {
                var self = this;
                if (__pbn__household_id == value) return;
                __pbn__household_id = value;
                self.OnPropertyChanged(nameof(household_id));
            }
        }
        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
        public void Resethousehold_id() => __pbn__household_id = null;

        private uint? __pbn__num_household_sims;
        [global::ProtoBuf.ProtoMember(3)]
        public uint num_household_sims
        {
            get => __pbn__num_household_sims ?? default;
            set
            {
                var self = this;
                if (__pbn__num_household_sims == value) return;
                __pbn__num_household_sims = value;
                self.OnPropertyChanged(nameof(num_household_sims));
            }
        }
        /// <summary>
        /// True only while a count has been assigned and not reset; after Resetnum_household_sims
        /// the getter still reads 0, but field 3 is omitted.
        /// </summary>
        public bool ShouldSerializenum_household_sims() => __pbn__num_household_sims != null;
        public void Resetnum_household_sims() => __pbn__num_household_sims = null;

        private ulong[] _zone_ids;
        /// <summary>
        /// Repeated and FixedSize without packing, so each element is written as its own field-4
        /// entry with an eight-byte value; a null or empty array writes nothing. The setter
        /// compares references, so a new array holding the same ids still notifies.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] zone_ids
        {
            get => _zone_ids;
            set
            {
                var self = this;
                if (object.Equals(_zone_ids, value)) return;
                _zone_ids = value;
                self.OnPropertyChanged(nameof(zone_ids));
            }
        }
    }
}
