using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    /// <summary>
    /// A custom object to store the information of splitting a household.
    /// </summary>
    [ProtoContract]
    public class SplitHousehold : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Keeps undeclared wire fields so a read-modify-write round trip preserves them.
        /// </summary>
        private IExtension _ExtensionData;
        /// <summary>
        /// Both household ids read as 0 when unset, the same as an explicit 0; ShouldSerialize
        /// tells them apart.
        /// </summary>
        private ulong? _SourceHouseholdId;
        private ulong? _TargetHouseholdId;
        /// <summary>
        /// The Sim id arrays stay null until assigned or read, so readers must handle null as well
        /// as an empty array.
        /// </summary>
        private ulong[] _ToSourceSims;
        private ulong[] _ToTargetSims;
        /// <summary>
        /// Signed 64-bit values with TwosComplement are plain varints. A negative difference such
        /// as -1 takes ten bytes on the wire, while 1 takes one; the sign survives either way.
        /// </summary>
        private long? _SourceFundsDifference;
        private long? _TargetFundsDifference;
        private ulong? _DestZoneId;
        private long? _Funds;
        private bool? _SellFurniture;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _ExtensionData, createIfMissing);

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"source_household_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong source_household_id
        {
            get => _SourceHouseholdId ?? 0u;
            set
            {
                if (_SourceHouseholdId == value)
                {
                    return;
                }

                _SourceHouseholdId = value;
                OnPropertyChanged(nameof(source_household_id));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializesource_household_id() => _SourceHouseholdId != null;

        public void Resetsource_household_id() => _SourceHouseholdId = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"target_household_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong target_household_id
        {
            get => _TargetHouseholdId ?? 0u;
            set
            {
                if (_TargetHouseholdId == value)
                {
                    return;
                }

                _TargetHouseholdId = value;
                OnPropertyChanged(nameof(target_household_id));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializetarget_household_id() => _TargetHouseholdId != null;

        public void Resettarget_household_id() => _TargetHouseholdId = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"to_source_sims", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] to_source_sims
        {
            get { return _ToSourceSims; }
            set
            {
                // Array Equals compares references. Replacing the array with an equal copy raises
                // a change, while editing it in place raises none.
                if (Equals(_ToSourceSims, value))
                {
                    return;
                }
                _ToSourceSims = value;
                OnPropertyChanged(nameof(to_source_sims));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"to_target_sims", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] to_target_sims
        {
            get { return _ToTargetSims; }
            set
            {
                if (Equals(_ToTargetSims, value))
                {
                    return;
                }
                _ToTargetSims = value;
                OnPropertyChanged(nameof(to_target_sims));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"source_funds_difference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long source_funds_difference
        {
            get => _SourceFundsDifference ?? 0L;
            set
            {
                // Compares the backing field, so assigning 0 to an unset difference stores it.
                if (_SourceFundsDifference == value)
                {
                    return;
                }

                _SourceFundsDifference = value;
                OnPropertyChanged(nameof(source_funds_difference));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializesource_funds_difference() => _SourceFundsDifference != null;

        public void Resetsource_funds_difference() => _SourceFundsDifference = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"target_funds_difference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long target_funds_difference
        {
            get => _TargetFundsDifference ?? 0L;
            set
            {
                if (_TargetFundsDifference == value)
                {
                    return;
                }

                _TargetFundsDifference = value;
                OnPropertyChanged(nameof(target_funds_difference));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializetarget_funds_difference() => _TargetFundsDifference != null;

        public void Resettarget_funds_difference() => _TargetFundsDifference = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"destination_zone_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong destination_zone_id
        {
            // Unset zone id reads as 0.
            get => _DestZoneId ?? 0u;
            set
            {
                if (_DestZoneId == value)
                {
                    return;
                }

                _DestZoneId = value;
                OnPropertyChanged(nameof(destination_zone_id));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializedestination_zone_id() => _DestZoneId != null;

        public void Resetdestination_zone_id() => _DestZoneId = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"funds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long funds
        {
            // Unset funds read as 0 and can be negative; presence is only visible through
            // ShouldSerializefunds.
            get => _Funds ?? 0L;
            set
            {
                if (_Funds == value)
                {
                    return;
                }

                _Funds = value;
                OnPropertyChanged(nameof(funds));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializefunds() => _Funds != null;

        public void Resetfunds() => _Funds = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"bSellFurniture", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bSellFurniture
        {
            get => _SellFurniture ?? false;
            set
            {
                // Assigning false to an unset flag stores it, so false is present.
                if (_SellFurniture == value)
                {
                    return;
                }

                _SellFurniture = value;
                OnPropertyChanged(nameof(bSellFurniture));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializebSellFurniture() => _SellFurniture != null;

        /// <summary>
        /// Clears presence without raising a change notification.
        /// </summary>
        public void ResetbSellFurniture() => _SellFurniture = null;
    }
}
